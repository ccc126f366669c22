-- Stand-in for SQL Server: T-SQL compatibility definitions loaded into each PostgreSQL database the stand-in creates.
-- Sessions run with search_path = dbo, pg_catalog, public, so the definitions below win over PostgreSQL's own.
create extension if not exists citext with schema public;
create schema if not exists dbo;
create schema if not exists tds;
set search_path = dbo, pg_catalog, public;
-- stored procedures as the schema script created them, and the spelling of every name seen in DDL
create table tds.procs(name citext primary key, params text, body text);
create table tds.names(lname text primary key, name text);
create view dbo.sysobjects as
  select c.relname::citext as name, c.oid::int as id, (case c.relkind when 'v' then 'V' else 'U' end)::citext as xtype,
         (case c.relkind when 'v' then 'V' else 'U' end)::citext as type
  from pg_class c where c.relnamespace = 'dbo'::regnamespace and c.relkind in ('r', 'v')
  union all select name, hashtext(lower(name)), 'P', 'P' from tds.procs;
create function dbo.object_id(text, text default null) returns int language sql stable as
  $$ select id from dbo.sysobjects where name = regexp_replace($1, '^.*[.]', '')::citext limit 1 $$;
create view dbo.sysdatabases as select datname::citext as name, oid::int as dbid from pg_database where not datistemplate;
create view dbo.sysprocesses as select pid as spid, (select oid::int from pg_database where datname = a.datname) as dbid from pg_stat_activity a;
create function dbo.db_id(text default current_database()) returns int language sql stable as
  'select oid::int from pg_database where datname = lower($1)';
create function dbo.db_name() returns citext language sql stable as 'select current_database()::citext';
create function dbo.objectproperty(int, text) returns int language sql stable as
  $$ select count(*)::int from dbo.sysobjects where id = $1 and xtype = case lower($2) when 'isusertable' then 'U' when 'isview' then 'V' else 'P' end $$;
create function dbo.isnull(anycompatible, anycompatible) returns anycompatible language sql immutable as 'select coalesce($1, $2)';
create function dbo.isnull(citext, int) returns citext language sql immutable as 'select coalesce($1, $2::citext)';
create function dbo.isnull(citext, citext) returns citext language sql immutable as 'select coalesce($1, $2)';
create function dbo.len(text) returns int language sql immutable as 'select length(rtrim($1))';
create function dbo.year(timestamp) returns int language sql immutable as 'select extract(year from $1)::int';
create function dbo.month(timestamp) returns int language sql immutable as 'select extract(month from $1)::int';
create function dbo.day(timestamp) returns int language sql immutable as 'select extract(day from $1)::int';
create function dbo.getdate() returns timestamp(3) language sql stable as 'select localtimestamp(3)';
create function dbo.scope_identity() returns numeric language plpgsql volatile as
  'begin return lastval(); exception when others then return null; end';
create function dbo.newid() returns uuid language sql volatile as 'select gen_random_uuid()';
create function dbo.datepart(text, timestamp) returns int language sql immutable as 'select date_part($1, $2)::int';
create function dbo.dateadd(text, float8, timestamp) returns timestamp language sql immutable as
  $$ select $3 + ($2::int || ' ' || $1)::interval $$;
create function dbo.datediff(text, timestamp, timestamp) returns int language sql immutable as $$
  select case $1 when 'year' then date_part('year', $3) - date_part('year', $2)
    when 'month' then (date_part('year', $3) - date_part('year', $2)) * 12 + date_part('month', $3) - date_part('month', $2)
    when 'day' then $3::date - $2::date
    when 'week' then (date_trunc('week', $3 + interval '1 day')::date - date_trunc('week', $2 + interval '1 day')::date) / 7
    when 'hour' then floor(extract(epoch from date_trunc('hour', $3) - date_trunc('hour', $2)) / 3600)
    when 'minute' then floor(extract(epoch from date_trunc('minute', $3) - date_trunc('minute', $2)) / 60)
    else floor(extract(epoch from date_trunc('second', $3) - date_trunc('second', $2))) end::int $$;
create function dbo.charindex(text, text, int default 1) returns int language sql immutable as
  $$ select case strpos(substr($2, $3), $1) when 0 then 0 else strpos(substr($2, $3), $1) + $3 - 1 end $$;
create function dbo.round(float8, int) returns float8 language sql immutable as 'select round($1::numeric, $2)::float8';
create function dbo.replicate(text, int) returns text language sql immutable as 'select repeat($1, $2)';
-- '+' on strings and on a datetime plus days
create function dbo.cat(text, text) returns citext language sql immutable as 'select ($1 || $2)::citext';
create operator dbo.+ (leftarg = text, rightarg = text, function = dbo.cat);
create function dbo.adddays(timestamp, float8) returns timestamp language sql immutable as $$ select $1 + $2 * interval '1 day' $$;
create operator dbo.+ (leftarg = timestamp, rightarg = float8, function = dbo.adddays);
-- bit columns are boolean, compared with 0/1 as in T-SQL
create function dbo.booleq(boolean, int) returns boolean language sql immutable as 'select $1 = ($2 <> 0)';
create function dbo.boolne(boolean, int) returns boolean language sql immutable as 'select $1 <> ($2 <> 0)';
create function dbo.intbooleq(int, boolean) returns boolean language sql immutable as 'select ($1 <> 0) = $2';
create function dbo.intboolne(int, boolean) returns boolean language sql immutable as 'select ($1 <> 0) <> $2';
create operator dbo.= (leftarg = boolean, rightarg = int, function = dbo.booleq);
create operator dbo.<> (leftarg = boolean, rightarg = int, function = dbo.boolne);
create operator dbo.= (leftarg = int, rightarg = boolean, function = dbo.intbooleq);
create operator dbo.<> (leftarg = int, rightarg = boolean, function = dbo.intboolne);
-- a string compared with a number, as T-SQL converts one to the other
create function dbo.texteqint(text, int) returns boolean language sql immutable as 'select $1 = $2::text';
create function dbo.inteqtext(int, text) returns boolean language sql immutable as 'select $1::text = $2';
create operator dbo.= (leftarg = text, rightarg = int, function = dbo.texteqint);
create operator dbo.= (leftarg = int, rightarg = text, function = dbo.inteqtext);
-- COUNT and SUM over int return int, as in T-SQL
create function dbo.cnt(int, anyelement) returns int language sql immutable strict as 'select $1 + 1';
create aggregate dbo.count(*) (sfunc = int4inc, stype = int, initcond = '0');
create aggregate dbo.count(anyelement) (sfunc = dbo.cnt, stype = int, initcond = '0');
create aggregate dbo.sum(int) (sfunc = int4pl, stype = int);
create function dbo.sum2(int, smallint) returns int language sql immutable as 'select case when $2 is null then $1 else coalesce($1, 0) + $2 end';
create aggregate dbo.sum(smallint) (sfunc = dbo.sum2, stype = int);
