create table ucet (ID int primary key, closed datetime);
create table snop (ID int primary key, cas datetime);
create table cameras (ID int primary key, name varchar(100));

insert into ucet values (1, '2026-12-23 12:00:00');
insert into snop values (3, '2026-12-23 18:30:00');
insert into cameras values (1, 'Pokladna'), (2, 'Vchod');
