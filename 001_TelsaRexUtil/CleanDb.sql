-- Run by TelsaRex -cleanDb and -cleanDbOnly with psql against the QSR repository database.
-- Cleans the database: every record goes, the skeleton (tables, keys, indexes) stays.
SET client_min_messages TO warning;
DO $$
DECLARE
    t text;
BEGIN
    FOR t IN SELECT quote_ident(schemaname) || '.' || quote_ident(tablename) FROM pg_tables WHERE schemaname = 'public' LOOP
        EXECUTE 'TRUNCATE TABLE ' || t || ' CASCADE';
    END LOOP;
END $$;
