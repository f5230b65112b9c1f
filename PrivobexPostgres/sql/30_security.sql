CREATE EXTENSION IF NOT EXISTS pgcrypto;

CREATE TABLE "Users" (
	"User_Name" varchar(255) PRIMARY KEY,
	"Display_Name" varchar(100),
	"Email_Address" varchar(250),
	"Salt_Bytes" bytea,
	"Password_Bytes" bytea,
	"LegacyPassword_Indicator" char(1) NOT NULL DEFAULT 'N'
);

CREATE TABLE "Groups" (
	"Group_Name" varchar(50) PRIMARY KEY
);

CREATE TABLE "UserGroups" (
	"User_Name" varchar(255) NOT NULL REFERENCES "Users" ON DELETE CASCADE,
	"Group_Name" varchar(50) NOT NULL REFERENCES "Groups" ON DELETE CASCADE,
	PRIMARY KEY ("User_Name", "Group_Name")
);

CREATE TABLE "Tasks" (
	"Task_Id" integer PRIMARY KEY,
	"Task_Name" varchar(50) NOT NULL UNIQUE,
	"Feed_Scopeable_Indicator" char(1) NOT NULL
);

INSERT INTO "Tasks" VALUES
	(1, 'Feeds_View', 'Y'),
	(2, 'Feeds_AddPackage', 'Y'),
	(3, 'Feeds_DeletePackage', 'Y'),
	(4, 'Feeds_Manage', 'Y'),
	(5, 'Admin_Configure', 'N');

CREATE TABLE "Roles" (
	"Role_Id" serial PRIMARY KEY,
	"Role_Name" varchar(50) NOT NULL UNIQUE,
	"Role_Description" text,
	"FeedScopable_Indicator" char(1) NOT NULL DEFAULT 'Y'
);

CREATE TABLE "RoleTasks" (
	"Role_Id" integer NOT NULL REFERENCES "Roles" ON DELETE CASCADE,
	"Task_Id" integer NOT NULL REFERENCES "Tasks",
	PRIMARY KEY ("Role_Id", "Task_Id")
);

CREATE TABLE "UserDirectories" (
	"UserDirectory_Id" serial PRIMARY KEY,
	"UserDirectory_Name" varchar(50) NOT NULL,
	"UserDirectory_Configuration" xml
);

CREATE TABLE "Privileges" (
	"Privilege_Id" serial PRIMARY KEY,
	"Principal_Name" varchar(255) NOT NULL,
	"PrincipalType_Code" char(1) NOT NULL,
	"Role_Id" integer NOT NULL REFERENCES "Roles" ON DELETE CASCADE,
	"Feed_Id" integer REFERENCES "Feeds" ON DELETE CASCADE,
	"PrivilegeType_Code" char(1) NOT NULL,
	"UserDirectory_Id" integer NOT NULL REFERENCES "UserDirectories" ON DELETE CASCADE
);

CREATE TABLE "Credentials" (
	"Credential_Id" serial PRIMARY KEY,
	"Credential_Name" varchar(50) NOT NULL,
	"CredentialType_Name" varchar(50) NOT NULL,
	"Configuration_Xml" xml,
	"AllowFunctionAccess_Indicator" char(1) NOT NULL DEFAULT 'N',
	UNIQUE ("CredentialType_Name", "Credential_Name")
);

CREATE TABLE "ApiKeys" (
	"ApiKey_Id" serial PRIMARY KEY,
	"ApiKey_Text" varchar(50) NOT NULL UNIQUE,
	"ApiKey_Description" text,
	"ApiKey_Configuration" xml
);

CREATE TABLE "ApiKeyAccessLogs" (
	"ApiKeyAccessLog_Id" serial PRIMARY KEY,
	"ApiKey_Text" varchar(50),
	"Request_Date" timestamp NOT NULL,
	"Request_Url" text,
	"Request_Method" varchar(5),
	"Request_Ip_Address" varchar(20),
	"Request_Body" bytea,
	"Response_StatusCode" integer NOT NULL,
	"Response_Body" bytea
);

-- Users

CREATE FUNCTION "Users_CreateGroup"("@Group_Name" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO "Groups" VALUES ("@Group_Name") ON CONFLICT DO NOTHING;
END $$;

CREATE FUNCTION "Users_DeleteGroup"("@Group_Name" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "Groups" WHERE "Group_Name" = "@Group_Name";
END $$;

CREATE FUNCTION "Users_GetGroups"(session_user_name varchar DEFAULT NULL)
RETURNS SETOF "Groups" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "Groups" ORDER BY "Group_Name";
END $$;

CREATE FUNCTION "Users_CreateOrUpdateUser"("@User_Name" varchar DEFAULT NULL, "@Display_Name" varchar DEFAULT NULL, "@Email_Address" varchar DEFAULT NULL, "@Groups_Xml" xml DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO "Users" ("User_Name", "Display_Name", "Email_Address") VALUES ("@User_Name", "@Display_Name", "@Email_Address")
	ON CONFLICT ("User_Name") DO UPDATE SET "Display_Name" = EXCLUDED."Display_Name", "Email_Address" = EXCLUDED."Email_Address";

	IF "@Groups_Xml" IS NOT NULL THEN
		DELETE FROM "UserGroups" WHERE "User_Name" = "@User_Name";
		INSERT INTO "Groups" SELECT DISTINCT g::text FROM unnest(xpath('//Group/@Name', "@Groups_Xml")) g ON CONFLICT DO NOTHING;
		INSERT INTO "UserGroups" SELECT DISTINCT "@User_Name", g::text FROM unnest(xpath('//Group/@Name', "@Groups_Xml")) g;
	END IF;
END $$;

CREATE FUNCTION "Users_DeleteUser"("@User_Name" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "Users" WHERE "User_Name" = "@User_Name";
END $$;

CREATE FUNCTION "Users_GetUser"("@User_Name" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
	users refcursor;
	groups refcursor;
BEGIN
	OPEN users FOR SELECT * FROM "Users" WHERE "User_Name" = "@User_Name";
	RETURN NEXT users;
	OPEN groups FOR SELECT * FROM "UserGroups" WHERE "User_Name" = "@User_Name" ORDER BY "Group_Name";
	RETURN NEXT groups;
END $$;

CREATE FUNCTION "Users_GetUsers"(session_user_name varchar DEFAULT NULL)
RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
	users refcursor;
	groups refcursor;
BEGIN
	OPEN users FOR SELECT * FROM "Users" ORDER BY "User_Name";
	RETURN NEXT users;
	OPEN groups FOR SELECT * FROM "UserGroups" ORDER BY "User_Name", "Group_Name";
	RETURN NEXT groups;
END $$;

CREATE FUNCTION "Users_GetUsersInGroup"("@Group_Name" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "Users" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT u.* FROM "Users" u JOIN "UserGroups" ug ON ug."User_Name" = u."User_Name"
	WHERE ug."Group_Name" = "@Group_Name" ORDER BY u."User_Name";
END $$;

CREATE FUNCTION "Users_SetPassword"("@User_Name" varchar DEFAULT NULL, "@Password_Bytes" bytea DEFAULT NULL, "@Salt_Bytes" bytea DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	UPDATE "Users" SET "Password_Bytes" = "@Password_Bytes", "Salt_Bytes" = "@Salt_Bytes", "LegacyPassword_Indicator" = 'N'
	WHERE "User_Name" = "@User_Name";
END $$;

CREATE FUNCTION "Users_ValidateLogin"("@User_Name" varchar DEFAULT NULL, "@Password_Text" varchar DEFAULT NULL, INOUT "@Validated_Indicator" char(1) DEFAULT NULL, session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
	"@Validated_Indicator" := CASE WHEN EXISTS (
		SELECT 1 FROM "Users" WHERE "User_Name" = "@User_Name"
		AND "Password_Bytes" = digest("Salt_Bytes" || convert_to("@Password_Text", 'UTF8'), 'sha1')) THEN 'Y' ELSE 'N' END;
END $$;

-- Security

CREATE FUNCTION "Security_GetTasks"(session_user_name varchar DEFAULT NULL)
RETURNS SETOF "Tasks" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "Tasks" ORDER BY "Task_Id";
END $$;

CREATE FUNCTION "Security_CreateOrUpdateRole"(INOUT "@Role_Id" integer DEFAULT NULL, "@Role_Name" varchar DEFAULT NULL, "@Role_Description" text DEFAULT NULL, "@Tasks_Csv" text DEFAULT NULL, session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
	IF "@Role_Id" IS NULL THEN
		INSERT INTO "Roles" ("Role_Name", "Role_Description") VALUES ("@Role_Name", "@Role_Description") RETURNING "Role_Id" INTO "@Role_Id";
	ELSE
		UPDATE "Roles" SET "Role_Name" = "@Role_Name", "Role_Description" = "@Role_Description" WHERE "Role_Id" = "@Role_Id";
	END IF;

	IF "@Tasks_Csv" IS NOT NULL THEN
		DELETE FROM "RoleTasks" WHERE "Role_Id" = "@Role_Id";
		INSERT INTO "RoleTasks" SELECT DISTINCT "@Role_Id", trim(t)::integer FROM unnest(string_to_array("@Tasks_Csv", ',')) t WHERE trim(t) <> '';
	END IF;

	UPDATE "Roles" SET "FeedScopable_Indicator" = CASE WHEN EXISTS (
		SELECT 1 FROM "RoleTasks" rt JOIN "Tasks" t ON t."Task_Id" = rt."Task_Id"
		WHERE rt."Role_Id" = "@Role_Id" AND t."Feed_Scopeable_Indicator" <> 'Y') THEN 'N' ELSE 'Y' END
	WHERE "Role_Id" = "@Role_Id";
END $$;

CREATE FUNCTION "Security_DeleteRole"("@Role_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "Roles" WHERE "Role_Id" = "@Role_Id";
END $$;

CREATE FUNCTION "Security_GetRoles"(session_user_name varchar DEFAULT NULL)
RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "Security_GetRole"(NULL);
END $$;

CREATE FUNCTION "Security_GetRole"("@Role_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
	roles refcursor;
	tasks refcursor;
BEGIN
	OPEN roles FOR SELECT * FROM "Roles" WHERE "@Role_Id" IS NULL OR "Role_Id" = "@Role_Id" ORDER BY "Role_Name";
	RETURN NEXT roles;
	OPEN tasks FOR SELECT r."Role_Id", r."Role_Name", t."Task_Id", t."Task_Name"
		FROM "RoleTasks" rt JOIN "Roles" r ON r."Role_Id" = rt."Role_Id" JOIN "Tasks" t ON t."Task_Id" = rt."Task_Id"
		WHERE "@Role_Id" IS NULL OR rt."Role_Id" = "@Role_Id" ORDER BY r."Role_Name", t."Task_Id";
	RETURN NEXT tasks;
END $$;

CREATE FUNCTION "Security_AddPrivilege"(INOUT "@Privilege_Id" integer DEFAULT NULL, "@UserDirectory_Id" integer DEFAULT NULL, "@Principal_Name" varchar DEFAULT NULL, "@PrincipalType_Code" char(1) DEFAULT NULL, "@Role_Id" integer DEFAULT NULL, "@Feed_Id" integer DEFAULT NULL, "@PrivilegeType_Code" char(1) DEFAULT NULL, session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
	IF "@Privilege_Id" IS NULL THEN
		INSERT INTO "Privileges" ("Principal_Name", "PrincipalType_Code", "Role_Id", "Feed_Id", "PrivilegeType_Code", "UserDirectory_Id")
		VALUES ("@Principal_Name", "@PrincipalType_Code", "@Role_Id", "@Feed_Id", "@PrivilegeType_Code", "@UserDirectory_Id")
		RETURNING "Privilege_Id" INTO "@Privilege_Id";
	ELSE
		UPDATE "Privileges" SET "Principal_Name" = "@Principal_Name", "PrincipalType_Code" = "@PrincipalType_Code", "Role_Id" = "@Role_Id",
			"Feed_Id" = "@Feed_Id", "PrivilegeType_Code" = "@PrivilegeType_Code", "UserDirectory_Id" = "@UserDirectory_Id"
		WHERE "Privilege_Id" = "@Privilege_Id";
	END IF;
END $$;

CREATE FUNCTION "Security_RemovePrivilege"("@Privilege_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "Privileges" WHERE "Privilege_Id" = "@Privilege_Id";
END $$;

CREATE FUNCTION "Security_GetPrivileges"("@UserDirectory_Id" integer DEFAULT NULL, "@PrincipalType_Code" char(1) DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS TABLE ("Privilege_Id" integer, "Principal_Name" varchar, "PrincipalType_Code" char(1), "PrivilegeType_Code" char(1), "UserDirectory_Id" integer,
	"Role_Id" integer, "Role_Name" varchar, "Feed_Id" integer, "Feed_Name" varchar)
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT p."Privilege_Id", p."Principal_Name", p."PrincipalType_Code", p."PrivilegeType_Code", p."UserDirectory_Id",
		p."Role_Id", r."Role_Name", p."Feed_Id", f."Feed_Name"::varchar
	FROM "Privileges" p JOIN "Roles" r ON r."Role_Id" = p."Role_Id" LEFT JOIN "Feeds" f ON f."Feed_Id" = p."Feed_Id"
	WHERE ("@UserDirectory_Id" IS NULL OR p."UserDirectory_Id" = "@UserDirectory_Id")
	  AND ("@PrincipalType_Code" IS NULL OR p."PrincipalType_Code" = "@PrincipalType_Code")
	ORDER BY p."Principal_Name", p."Privilege_Id";
END $$;

CREATE FUNCTION "Security_GetUserPrivileges"("@UserDirectory_Id" integer DEFAULT NULL, "@User_Name" varchar DEFAULT NULL, "@GroupNames_Csv" text DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS TABLE ("Privilege_Id" integer, "Principal_Name" varchar, "PrincipalType_Code" char(1), "PrivilegeType_Code" char(1), "UserDirectory_Id" integer,
	"Role_Id" integer, "Role_Name" varchar, "Feed_Id" integer, "Feed_Name" varchar)
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT p.* FROM "Security_GetPrivileges"("@UserDirectory_Id") p
	WHERE (p."PrincipalType_Code" = 'U' AND p."Principal_Name" = "@User_Name")
	   OR (p."PrincipalType_Code" = 'G' AND p."Principal_Name" IN (SELECT trim(g) FROM unnest(string_to_array("@GroupNames_Csv", ',')) g));
END $$;

-- User directories

CREATE FUNCTION "UserDirectories_CreateOrUpdateDirectory"("@UserDirectory_Name" varchar DEFAULT NULL, "@UserDirectory_Configuration" xml DEFAULT NULL, INOUT "@UserDirectory_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
	IF "@UserDirectory_Id" IS NULL THEN
		INSERT INTO "UserDirectories" ("UserDirectory_Name", "UserDirectory_Configuration") VALUES ("@UserDirectory_Name", "@UserDirectory_Configuration")
		RETURNING "UserDirectory_Id" INTO "@UserDirectory_Id";
	ELSE
		UPDATE "UserDirectories" SET "UserDirectory_Name" = "@UserDirectory_Name", "UserDirectory_Configuration" = "@UserDirectory_Configuration"
		WHERE "UserDirectory_Id" = "@UserDirectory_Id";
	END IF;
END $$;

CREATE FUNCTION "UserDirectories_DeleteDirectory"("@UserDirectory_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "UserDirectories" WHERE "UserDirectory_Id" = "@UserDirectory_Id";
END $$;

CREATE FUNCTION "UserDirectories_GetDirectories"(session_user_name varchar DEFAULT NULL)
RETURNS SETOF "UserDirectories" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "UserDirectories" ORDER BY "UserDirectory_Id";
END $$;

-- Credentials

CREATE FUNCTION "Credentials_CreateOrUpdateCredential"("@Credential_Name" varchar DEFAULT NULL, "@CredentialType_Name" varchar DEFAULT NULL, "@Configuration_Xml" xml DEFAULT NULL, "@AllowFunctionAccess_Indicator" char(1) DEFAULT NULL, INOUT "@Credential_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
	IF "@Credential_Id" IS NULL THEN
		INSERT INTO "Credentials" ("Credential_Name", "CredentialType_Name", "Configuration_Xml", "AllowFunctionAccess_Indicator")
		VALUES ("@Credential_Name", "@CredentialType_Name", "@Configuration_Xml", coalesce("@AllowFunctionAccess_Indicator", 'N'))
		RETURNING "Credential_Id" INTO "@Credential_Id";
	ELSE
		UPDATE "Credentials" SET "Credential_Name" = "@Credential_Name", "CredentialType_Name" = "@CredentialType_Name", "Configuration_Xml" = "@Configuration_Xml",
			"AllowFunctionAccess_Indicator" = coalesce("@AllowFunctionAccess_Indicator", "AllowFunctionAccess_Indicator")
		WHERE "Credential_Id" = "@Credential_Id";
	END IF;
END $$;

CREATE FUNCTION "Credentials_DeleteCredential"("@Credential_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "Credentials" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY DELETE FROM "Credentials" WHERE "Credential_Id" = "@Credential_Id" RETURNING *;
END $$;

CREATE FUNCTION "Credentials_GetCredential"("@Credential_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "Credentials" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "Credentials" WHERE "Credential_Id" = "@Credential_Id";
END $$;

CREATE FUNCTION "Credentials_GetCredentialByName"("@CredentialType_Name" varchar DEFAULT NULL, "@Credential_Name" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "Credentials" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "Credentials" WHERE "CredentialType_Name" = "@CredentialType_Name" AND "Credential_Name" = "@Credential_Name";
END $$;

CREATE FUNCTION "Credentials_GetCredentials"(session_user_name varchar DEFAULT NULL)
RETURNS SETOF "Credentials" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "Credentials" ORDER BY "CredentialType_Name", "Credential_Name";
END $$;

-- API keys

CREATE FUNCTION "ApiKeys_CreateOrUpdateApiKey"("@ApiKey_Text" varchar DEFAULT NULL, "@ApiKey_Description" text DEFAULT NULL, "@ApiKey_Configuration" xml DEFAULT NULL, INOUT "@ApiKey_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
	IF "@ApiKey_Id" IS NULL THEN
		INSERT INTO "ApiKeys" ("ApiKey_Text", "ApiKey_Description", "ApiKey_Configuration") VALUES ("@ApiKey_Text", "@ApiKey_Description", "@ApiKey_Configuration")
		RETURNING "ApiKey_Id" INTO "@ApiKey_Id";
	ELSE
		UPDATE "ApiKeys" SET "ApiKey_Text" = "@ApiKey_Text", "ApiKey_Description" = "@ApiKey_Description", "ApiKey_Configuration" = "@ApiKey_Configuration"
		WHERE "ApiKey_Id" = "@ApiKey_Id";
	END IF;
END $$;

CREATE FUNCTION "ApiKeys_DeleteApiKey"("@ApiKey_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "ApiKeys" WHERE "ApiKey_Id" = "@ApiKey_Id";
END $$;

CREATE FUNCTION "ApiKeys_GetApiKey"("@ApiKey_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "ApiKeys" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "ApiKeys" WHERE "ApiKey_Id" = "@ApiKey_Id";
END $$;

CREATE FUNCTION "ApiKeys_GetApiKeyByName"("@ApiKey_Text" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "ApiKeys" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "ApiKeys" WHERE "ApiKey_Text" = "@ApiKey_Text";
END $$;

CREATE FUNCTION "ApiKeys_GetApiKeys"(session_user_name varchar DEFAULT NULL)
RETURNS SETOF "ApiKeys" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "ApiKeys" ORDER BY "ApiKey_Id";
END $$;

CREATE FUNCTION "ApiKeys_LogRequest"("@ApiKey_Text" varchar DEFAULT NULL, "@Request_Date" timestamp DEFAULT NULL, "@Request_Url" text DEFAULT NULL, "@Request_Method" varchar DEFAULT NULL, "@Request_Ip_Address" varchar DEFAULT NULL, "@Response_StatusCode" integer DEFAULT NULL, "@Request_Body" bytea DEFAULT NULL, "@Response_Body" bytea DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO "ApiKeyAccessLogs" ("ApiKey_Text", "Request_Date", "Request_Url", "Request_Method", "Request_Ip_Address", "Request_Body", "Response_StatusCode", "Response_Body")
	VALUES ("@ApiKey_Text", "@Request_Date", "@Request_Url", "@Request_Method", "@Request_Ip_Address", "@Request_Body", "@Response_StatusCode", "@Response_Body");
END $$;

CREATE FUNCTION "ApiKeys_GetAccessLog"("@ApiKeyAccessLog_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "ApiKeyAccessLogs" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "ApiKeyAccessLogs" WHERE "ApiKeyAccessLog_Id" = "@ApiKeyAccessLog_Id";
END $$;

CREATE FUNCTION "ApiKeys_GetAccessLogs"("@ApiKey_Id" integer DEFAULT NULL, "@Log_Count" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "ApiKeyAccessLogs" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT l.* FROM "ApiKeyAccessLogs" l
	WHERE "@ApiKey_Id" IS NULL OR l."ApiKey_Text" = (SELECT "ApiKey_Text" FROM "ApiKeys" WHERE "ApiKey_Id" = "@ApiKey_Id")
	ORDER BY l."Request_Date" DESC, l."ApiKeyAccessLog_Id" DESC
	LIMIT "@Log_Count";
END $$;
