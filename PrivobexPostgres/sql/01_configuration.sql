-- Calling convention (checked with Npgsql 6.0.11 through Privobex.Postgres.PostgresDatabaseContext):
-- DB.Context passes "@Key_Name"; the PostgreSQL provider names the NpgsqlParameter "@@Key_Name"; Npgsql drops one '@' and sends
--   SELECT * FROM "Configuration_SetValue"("@Key_Name" := $1, "@Value_Text" := $2, "session_user_name" := $3)
-- so each argument is named literally "@Name" with DEFAULT NULL, and the last is session_user_name varchar DEFAULT NULL.
-- InputOutput parameters: INOUT "@Name" (no RETURNS clause). Npgsql copies the returned row back BY POSITION, not
-- by name: declare the INOUT arguments in the same order as the code's InputOutput/Output parameters, with the exact
-- type the code unboxes (Int32 -> integer, Int64 -> bigint, Y/N -> char(1)); NULL comes back as DBNull.
-- A ParameterDirection.Output parameter is not sent; declare it INOUT ... DEFAULT NULL like the others.
-- A call that fills an Outputs.* class: RETURNS SETOF refcursor, one cursor per result set in the order read.
-- Result columns are named exactly like the Tables.* properties; Y/N indicators are char(1).
-- DbType.DateTime arrives as timestamp (without time zone; the PostgreSQL provider turns on Npgsql's legacy timestamp behaviour).
-- DbType.Xml arrives as xml (declare such arguments xml: there is no implicit cast to text); Int32 as integer, Int64 as bigint.

CREATE TABLE "Configuration" (
	"Key_Name" varchar(200) NOT NULL,
	"Value_Text" text
);
CREATE UNIQUE INDEX "UQ__Configuration__Key_Name" ON "Configuration" (lower("Key_Name"));

CREATE FUNCTION "Configuration_GetConfiguration"(session_user_name varchar DEFAULT NULL)
RETURNS SETOF "Configuration" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "Configuration" ORDER BY "Key_Name";
END $$;

CREATE FUNCTION "Configuration_GetValue"("@Key_Name" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "Configuration" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "Configuration" WHERE lower("Key_Name") = lower("@Key_Name");
END $$;

CREATE FUNCTION "Configuration_SetValue"("@Key_Name" varchar DEFAULT NULL, "@Value_Text" text DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO "Configuration" ("Key_Name", "Value_Text") VALUES ("@Key_Name", "@Value_Text")
	ON CONFLICT (lower("Key_Name")) DO UPDATE SET "Value_Text" = EXCLUDED."Value_Text";
END $$;
