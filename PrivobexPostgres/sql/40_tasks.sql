CREATE TABLE "LogMessages" (
	"LogMessage_Id" serial PRIMARY KEY,
	"Read_Indicator" char(1) NOT NULL DEFAULT 'N',
	"Logged_Date" timestamp NOT NULL,
	"Message_Text" text NOT NULL,
	"Category_Name" varchar(30),
	"Message_Level" integer NOT NULL,
	"Details_Bytes" bytea,
	"Feed_Id" integer,
	"Connector_Id" integer
);

CREATE TABLE "Executions" (
	"Execution_Id" serial PRIMARY KEY,
	"StartedOn_Date" timestamp NOT NULL,
	"EndedOn_Date" timestamp,
	"HighestLogMessage_Level" integer,
	"InitiatedBy_User" varchar(255)
);

CREATE TABLE "ExecutionLogEntries" (
	"Execution_Id" integer NOT NULL REFERENCES "Executions" ON DELETE CASCADE,
	"LogMessage_Sequence" integer NOT NULL,
	"LogMessage_Level" integer NOT NULL,
	"LogMessage_Text" bytea,
	PRIMARY KEY ("Execution_Id", "LogMessage_Sequence")
);

CREATE TABLE "ScheduledTasks" (
	"ScheduledTask_Id" serial PRIMARY KEY,
	"ScheduledTaskType_Code" varchar(50) NOT NULL,
	"Feed_Id" integer REFERENCES "Feeds" ON DELETE CASCADE,
	"Frequency_Hours" integer,
	"StartTimeOfDay_Minutes" integer NOT NULL,
	"EndTimeOfDay_Minutes" integer NOT NULL,
	"Active_Indicator" char(1) NOT NULL,
	"RunImmediately_User" varchar(255),
	"Connector_Id" integer REFERENCES "Connectors" ON DELETE CASCADE
);

CREATE TABLE "ScheduledTaskExecutions" (
	"Execution_Id" integer PRIMARY KEY REFERENCES "Executions" ON DELETE CASCADE,
	"ScheduledTask_Id" integer NOT NULL REFERENCES "ScheduledTasks" ON DELETE CASCADE
);

CREATE TABLE "FeedSyncExecutions" (
	"Execution_Id" integer PRIMARY KEY REFERENCES "Executions" ON DELETE CASCADE,
	"Feed_Id" integer NOT NULL REFERENCES "Feeds" ON DELETE CASCADE,
	"SyncTarget_Url" varchar(250)
);

CREATE TABLE "EventTypes" (
	"Event_Code" char(6) PRIMARY KEY,
	"Event_Description" varchar(200) NOT NULL
);

INSERT INTO "EventTypes" VALUES
('CONDLC', 'Occurs when a connector is deleted.'),
('CONMDC', 'Occurs when a connector is modified.'),
('CONMDF', 'Connector event identified by CONMDF.'),
('CONNWC', 'Occurs when a connector is created.'),
('ENVMOD', 'Occurs when an environment is modified.'),
('ENVNEW', 'Occurs when an environment is created.'),
('FEDDLF', 'Occurs when a feed is deleted.'),
('FEDMDF', 'Occurs when a feed is modified.'),
('FEDNWF', 'Occurs when a feed is created.'),
('SECDLP', 'Occurs when a privilege is deleted from a role.'),
('SECDLR', 'Occurs when a role gets deleted.'),
('SECDLU', 'Occurs when a user gets deleted.'),
('SECMDR', 'Occurs when a role is modified.'),
('SECNWP', 'Occurs when a privilege is added to a role.'),
('SECNWR', 'Occurs when a role gets added.'),
('SECNWU', 'Occurs when a user gets added.'),
('SYSCFG', 'Occurs when a configuration value gets saved.'),
('USRDLG', 'Occurs when a group is deleted.'),
('USRDLU', 'Occurs when a user is deleted.'),
('USRMDU', 'Occurs when a user is modified.'),
('USRNWG', 'Occurs when a group is created.'),
('USRNWU', 'Occurs when a user is created.');

CREATE TABLE "EventOccurrences" (
	"EventOccurrence_Id" serial PRIMARY KEY,
	"Event_Code" char(6) NOT NULL REFERENCES "EventTypes",
	"User_Name" varchar(255),
	"Occurrence_Date" timestamp NOT NULL,
	"Feed_Id" integer,
	"Details_Xml" text
);

CREATE TABLE "Licenses" (
	"License_Id" serial PRIMARY KEY,
	"External_Id" varchar(50) NOT NULL UNIQUE,
	"Title_Text" varchar(200)
);

CREATE TABLE "LicenseUrls" (
	"License_Id" integer NOT NULL REFERENCES "Licenses" ON DELETE CASCADE,
	"License_Url" varchar(400) NOT NULL,
	PRIMARY KEY ("License_Id", "License_Url")
);

CREATE TABLE "LicenseRules" (
	"LicenseRule_Id" serial PRIMARY KEY,
	"Feed_Id" integer REFERENCES "Feeds" ON DELETE CASCADE,
	"License_Id" integer NOT NULL REFERENCES "Licenses" ON DELETE CASCADE,
	"Allow_Indicator" char(1) NOT NULL
);

CREATE TABLE "AssessmentTypes" (
	"AssessmentType_Id" serial PRIMARY KEY,
	"AssessmentType_Name" varchar(200) NOT NULL,
	"BlockDownload_Indicator" char(1) NOT NULL,
	"Expiration_Days" integer,
	"Severity_Code" char(1) NOT NULL,
	"Custom_Color" integer
);

CREATE TABLE "VulnerabilitySources" (
	"VulnerabilitySource_Id" serial PRIMARY KEY,
	"VulnerabilitySource_Name" varchar(50) NOT NULL,
	"Configuration_Xml" text
);

CREATE TABLE "Vulnerabilities" (
	"Vulnerability_Id" serial PRIMARY KEY,
	"FeedType_Name" varchar(20) NOT NULL,
	"External_Id" varchar(20),
	"Package_Name" varchar(200) NOT NULL,
	"Package_Versions" varchar(200),
	"Title_Text" varchar(200),
	"Description_Text" text,
	"VulnerabilitySource_Id" integer NOT NULL REFERENCES "VulnerabilitySources" ON DELETE CASCADE,
	"AssessmentType_Id" integer REFERENCES "AssessmentTypes" ON DELETE SET NULL,
	"Assessment_Date" timestamp,
	"AssessedBy_User_Name" varchar(255)
);

CREATE TABLE "VulnerabilityComments" (
	"VulnerabilityComment_Id" serial PRIMARY KEY,
	"Vulnerability_Id" integer NOT NULL REFERENCES "Vulnerabilities" ON DELETE CASCADE,
	"Comment_Text" text,
	"CommentedBy_User_Name" varchar(255),
	"CommentedOn_Date" timestamp NOT NULL
);

-- LogMessages

CREATE FUNCTION "LogMessages_AddMessage"("@Message_Text" text DEFAULT NULL, "@Category_Name" varchar DEFAULT NULL, "@Message_Level" integer DEFAULT NULL, "@Details_Bytes" bytea DEFAULT NULL, "@Feed_Id" integer DEFAULT NULL, "@Connector_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO "LogMessages" ("Logged_Date", "Message_Text", "Category_Name", "Message_Level", "Details_Bytes", "Feed_Id", "Connector_Id")
	VALUES (now() AT TIME ZONE 'UTC', "@Message_Text", "@Category_Name", "@Message_Level", "@Details_Bytes", "@Feed_Id", "@Connector_Id");
END $$;

CREATE FUNCTION "LogMessages_DeleteMessages"("@LogMessage_Id" integer DEFAULT NULL, "@Category_Name" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "LogMessages"
	 WHERE ("@LogMessage_Id" IS NULL OR "LogMessage_Id" = "@LogMessage_Id")
	   AND ("@Category_Name" IS NULL OR "Category_Name" = "@Category_Name");
END $$;

CREATE FUNCTION "LogMessages_GetCategories"(session_user_name varchar DEFAULT NULL)
RETURNS TABLE ("Category_Name" varchar) LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
	RETURN QUERY SELECT DISTINCT "Category_Name" FROM "LogMessages" WHERE "Category_Name" IS NOT NULL ORDER BY 1;
END $$;

CREATE FUNCTION "LogMessages_GetMessages"("@Row_Count" integer DEFAULT NULL, "@IncludeReadMessages_Indicator" char(1) DEFAULT NULL, "@Category_Name" varchar DEFAULT NULL, "@Message_Level" integer DEFAULT NULL, "@Feed_Id" integer DEFAULT NULL, "@Connector_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS TABLE ("LogMessage_Id" integer, "Read_Indicator" char(1), "Logged_Date" timestamp, "Message_Text" text, "Category_Name" varchar, "Message_Level" integer, "Details_Bytes" bytea,
	"Feed_Id" integer, "Feed_Name" varchar, "FeedType_Name" varchar, "Connector_Id" integer, "Connector_Name" varchar, "Connector_Url" varchar, "ConnectorType_Name" varchar)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
	RETURN QUERY
	SELECT m."LogMessage_Id", m."Read_Indicator", m."Logged_Date", m."Message_Text", m."Category_Name", m."Message_Level", m."Details_Bytes",
		m."Feed_Id", f."Feed_Name"::varchar, f."FeedType_Name"::varchar, m."Connector_Id", c."Connector_Name"::varchar, c."Connector_Url"::varchar, c."FeedType_Name"::varchar
	  FROM "LogMessages" m
	  LEFT JOIN "Feeds" f ON f."Feed_Id" = m."Feed_Id"
	  LEFT JOIN "Connectors" c ON c."Connector_Id" = m."Connector_Id"
	 WHERE (COALESCE("@IncludeReadMessages_Indicator", 'N') = 'Y' OR m."Read_Indicator" = 'N')
	   AND ("@Category_Name" IS NULL OR m."Category_Name" = "@Category_Name")
	   AND ("@Message_Level" IS NULL OR m."Message_Level" >= "@Message_Level")
	   AND ("@Feed_Id" IS NULL OR m."Feed_Id" = "@Feed_Id")
	   AND ("@Connector_Id" IS NULL OR m."Connector_Id" = "@Connector_Id")
	 ORDER BY m."LogMessage_Id" DESC
	 LIMIT "@Row_Count";
END $$;

CREATE FUNCTION "LogMessages_GetMessage"("@LogMessage_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS TABLE ("LogMessage_Id" integer, "Read_Indicator" char(1), "Logged_Date" timestamp, "Message_Text" text, "Category_Name" varchar, "Message_Level" integer, "Details_Bytes" bytea,
	"Feed_Id" integer, "Feed_Name" varchar, "FeedType_Name" varchar, "Connector_Id" integer, "Connector_Name" varchar, "Connector_Url" varchar, "ConnectorType_Name" varchar)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
	RETURN QUERY
	SELECT m."LogMessage_Id", m."Read_Indicator", m."Logged_Date", m."Message_Text", m."Category_Name", m."Message_Level", m."Details_Bytes",
		m."Feed_Id", f."Feed_Name"::varchar, f."FeedType_Name"::varchar, m."Connector_Id", c."Connector_Name"::varchar, c."Connector_Url"::varchar, c."FeedType_Name"::varchar
	  FROM "LogMessages" m
	  LEFT JOIN "Feeds" f ON f."Feed_Id" = m."Feed_Id"
	  LEFT JOIN "Connectors" c ON c."Connector_Id" = m."Connector_Id"
	 WHERE m."LogMessage_Id" = "@LogMessage_Id";
END $$;

CREATE FUNCTION "LogMessages_SetReadIndicator"("@LogMessage_Id" integer DEFAULT NULL, "@Read_Indicator" char(1) DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	UPDATE "LogMessages" SET "Read_Indicator" = "@Read_Indicator" WHERE "LogMessage_Id" = "@LogMessage_Id";
END $$;

-- Executions and scheduled tasks

CREATE FUNCTION "Executions_AddLogMessage"("@Execution_Id" integer DEFAULT NULL, "@LogMessage_Level" integer DEFAULT NULL, "@LogMessage_Text" bytea DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO "ExecutionLogEntries" ("Execution_Id", "LogMessage_Sequence", "LogMessage_Level", "LogMessage_Text")
	SELECT "@Execution_Id", COALESCE(MAX("LogMessage_Sequence"), 0) + 1, "@LogMessage_Level", "@LogMessage_Text"
	  FROM "ExecutionLogEntries" WHERE "Execution_Id" = "@Execution_Id";

	UPDATE "Executions" SET "HighestLogMessage_Level" = GREATEST("HighestLogMessage_Level", "@LogMessage_Level")
	 WHERE "Execution_Id" = "@Execution_Id";
END $$;

CREATE FUNCTION "Executions_DeleteExecution"("@Execution_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "Executions" WHERE "Execution_Id" = "@Execution_Id";
END $$;

CREATE FUNCTION "Executions_EndExecution"("@Execution_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	UPDATE "Executions" SET "EndedOn_Date" = now() AT TIME ZONE 'UTC' WHERE "Execution_Id" = "@Execution_Id";
END $$;

CREATE FUNCTION "Executions_FailRunningExecutions"(session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	UPDATE "Executions"
	   SET "EndedOn_Date" = now() AT TIME ZONE 'UTC',
	       "HighestLogMessage_Level" = GREATEST("HighestLogMessage_Level", 3)
	 WHERE "EndedOn_Date" IS NULL;
END $$;

CREATE FUNCTION "Executions_GetExecution"("@Execution_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
	executions refcursor;
	entries refcursor;
BEGIN
	OPEN executions FOR SELECT * FROM "Executions" WHERE "Execution_Id" = "@Execution_Id";
	RETURN NEXT executions;
	OPEN entries FOR SELECT * FROM "ExecutionLogEntries" WHERE "Execution_Id" = "@Execution_Id" ORDER BY "LogMessage_Sequence";
	RETURN NEXT entries;
END $$;

CREATE FUNCTION "Executions_StartFeedSyncExecution"("@Feed_Id" integer DEFAULT NULL, "@SyncTarget_Url" varchar DEFAULT NULL, INOUT "@Execution_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO "Executions" ("StartedOn_Date", "InitiatedBy_User")
	VALUES (now() AT TIME ZONE 'UTC', session_user_name)
	RETURNING "Execution_Id" INTO "@Execution_Id";

	INSERT INTO "FeedSyncExecutions" ("Execution_Id", "Feed_Id", "SyncTarget_Url")
	VALUES ("@Execution_Id", "@Feed_Id", "@SyncTarget_Url");
END $$;

CREATE FUNCTION "Executions_GetFeedSyncExecutions"("@Feed_Id" integer DEFAULT NULL, "@Max_Results" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "Executions" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT e.* FROM "Executions" e JOIN "FeedSyncExecutions" s ON s."Execution_Id" = e."Execution_Id"
	 WHERE s."Feed_Id" = "@Feed_Id"
	 ORDER BY e."Execution_Id" DESC
	 LIMIT "@Max_Results";
END $$;

CREATE FUNCTION "ScheduledTasks_CreateScheduledTask"("@ScheduledTaskType_Code" varchar DEFAULT NULL, "@Frequency_Hours" integer DEFAULT NULL, "@StartTimeOfDay_Minutes" integer DEFAULT NULL, "@EndTimeOfDay_Minutes" integer DEFAULT NULL, "@Active_Indicator" char(1) DEFAULT NULL, "@Feed_Id" integer DEFAULT NULL, "@Connector_Id" integer DEFAULT NULL, INOUT "@ScheduledTask_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO "ScheduledTasks" ("ScheduledTaskType_Code", "Feed_Id", "Frequency_Hours", "StartTimeOfDay_Minutes", "EndTimeOfDay_Minutes", "Active_Indicator", "Connector_Id")
	VALUES ("@ScheduledTaskType_Code", "@Feed_Id", "@Frequency_Hours", "@StartTimeOfDay_Minutes", "@EndTimeOfDay_Minutes", "@Active_Indicator", "@Connector_Id")
	RETURNING "ScheduledTask_Id" INTO "@ScheduledTask_Id";
END $$;

CREATE FUNCTION "ScheduledTasks_UpdateScheduledTask"("@ScheduledTask_Id" integer DEFAULT NULL, "@Frequency_Hours" integer DEFAULT NULL, "@StartTimeOfDay_Minutes" integer DEFAULT NULL, "@EndTimeOfDay_Minutes" integer DEFAULT NULL, "@Active_Indicator" char(1) DEFAULT NULL, "@RunImmediately_Indicator" char(1) DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	UPDATE "ScheduledTasks"
	   SET "Frequency_Hours" = "@Frequency_Hours",
	       "StartTimeOfDay_Minutes" = "@StartTimeOfDay_Minutes",
	       "EndTimeOfDay_Minutes" = "@EndTimeOfDay_Minutes",
	       "Active_Indicator" = "@Active_Indicator",
	       "RunImmediately_User" = CASE "@RunImmediately_Indicator" WHEN 'Y' THEN COALESCE(session_user_name, '') WHEN 'N' THEN NULL ELSE "RunImmediately_User" END
	 WHERE "ScheduledTask_Id" = "@ScheduledTask_Id";
END $$;

CREATE FUNCTION "ScheduledTasks_StartExecution"("@ScheduledTask_Id" integer DEFAULT NULL, "@InitiatedBy_User" varchar DEFAULT NULL, INOUT "@Execution_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO "Executions" ("StartedOn_Date", "InitiatedBy_User")
	VALUES (now() AT TIME ZONE 'UTC', "@InitiatedBy_User")
	RETURNING "Execution_Id" INTO "@Execution_Id";

	INSERT INTO "ScheduledTaskExecutions" ("Execution_Id", "ScheduledTask_Id") VALUES ("@Execution_Id", "@ScheduledTask_Id");

	UPDATE "ScheduledTasks" SET "RunImmediately_User" = NULL WHERE "ScheduledTask_Id" = "@ScheduledTask_Id";
END $$;

CREATE FUNCTION "ScheduledTasks_GetExecutions"("@ScheduledTask_Id" integer DEFAULT NULL, "@Max_Results" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "Executions" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT e.* FROM "Executions" e JOIN "ScheduledTaskExecutions" s ON s."Execution_Id" = e."Execution_Id"
	 WHERE s."ScheduledTask_Id" = "@ScheduledTask_Id"
	 ORDER BY e."Execution_Id" DESC
	 LIMIT "@Max_Results";
END $$;

CREATE FUNCTION "ScheduledTasks_GetScheduledTasks"("@Feed_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS TABLE ("ScheduledTask_Id" integer, "ScheduledTaskType_Code" varchar, "Feed_Id" integer, "Feed_Name" varchar, "FeedType_Name" varchar,
	"Connector_Id" integer, "Connector_Url" varchar, "Connector_Name" varchar, "Connector_FeedType_Name" varchar,
	"Frequency_Hours" integer, "StartTimeOfDay_Minutes" integer, "EndTimeOfDay_Minutes" integer, "Active_Indicator" char(1), "Feed_Active_Indicator" char(1),
	"RunImmediately_User" varchar, "Running_Indicator" char(1), "LastExecution_Id" integer, "LastStart_Date" timestamp)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
	RETURN QUERY
	SELECT t."ScheduledTask_Id", t."ScheduledTaskType_Code", t."Feed_Id", f."Feed_Name"::varchar, f."FeedType_Name"::varchar,
		t."Connector_Id", c."Connector_Url"::varchar, c."Connector_Name"::varchar, c."FeedType_Name"::varchar,
		t."Frequency_Hours", t."StartTimeOfDay_Minutes", t."EndTimeOfDay_Minutes", t."Active_Indicator", f."Active_Indicator"::char(1),
		t."RunImmediately_User",
		CASE WHEN EXISTS (SELECT 1 FROM "ScheduledTaskExecutions" s JOIN "Executions" e ON e."Execution_Id" = s."Execution_Id"
		                   WHERE s."ScheduledTask_Id" = t."ScheduledTask_Id" AND e."EndedOn_Date" IS NULL) THEN 'Y' ELSE 'N' END::char(1),
		l."Execution_Id", l."StartedOn_Date"
	  FROM "ScheduledTasks" t
	  LEFT JOIN "Feeds" f ON f."Feed_Id" = t."Feed_Id"
	  LEFT JOIN "Connectors" c ON c."Connector_Id" = t."Connector_Id"
	  LEFT JOIN LATERAL (SELECT e."Execution_Id", e."StartedOn_Date" FROM "ScheduledTaskExecutions" s JOIN "Executions" e ON e."Execution_Id" = s."Execution_Id"
	                      WHERE s."ScheduledTask_Id" = t."ScheduledTask_Id" ORDER BY e."Execution_Id" DESC LIMIT 1) l ON true
	 WHERE "@Feed_Id" IS NULL OR t."Feed_Id" = "@Feed_Id"
	 ORDER BY t."ScheduledTask_Id";
END $$;

-- Events

CREATE FUNCTION "Events_RaiseEvent"("@Event_Code" char(6) DEFAULT NULL, "@Feed_Id" integer DEFAULT NULL, "@Detail1_Name" varchar DEFAULT NULL, "@Detail1_Value" text DEFAULT NULL, "@Detail2_Name" varchar DEFAULT NULL, "@Detail2_Value" text DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO "EventOccurrences" ("Event_Code", "User_Name", "Occurrence_Date", "Feed_Id", "Details_Xml")
	VALUES ("@Event_Code", session_user_name, now() AT TIME ZONE 'UTC', "@Feed_Id",
		xmlelement(name "Details",
			CASE WHEN "@Detail1_Name" IS NOT NULL THEN xmlelement(name "Detail", xmlattributes("@Detail1_Name" AS "Name", "@Detail1_Value" AS "Value")) END,
			CASE WHEN "@Detail2_Name" IS NOT NULL THEN xmlelement(name "Detail", xmlattributes("@Detail2_Name" AS "Name", "@Detail2_Value" AS "Value")) END)::text);
END $$;

CREATE FUNCTION "EventOccurrences_GetOccurrence"("@EventOccurrence_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "EventOccurrences" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "EventOccurrences" WHERE "EventOccurrence_Id" = "@EventOccurrence_Id";
END $$;

CREATE FUNCTION "EventOccurrences_GetOccurrences"("@Feed_Id" integer DEFAULT NULL, "@User_Name" varchar DEFAULT NULL, "@Count" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "EventOccurrences" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT * FROM "EventOccurrences"
	 WHERE ("@Feed_Id" IS NULL OR "Feed_Id" = "@Feed_Id")
	   AND ("@User_Name" IS NULL OR "User_Name" = "@User_Name")
	 ORDER BY "EventOccurrence_Id" DESC
	 LIMIT "@Count";
END $$;

CREATE FUNCTION "EventOccurrences_GetUsers"(session_user_name varchar DEFAULT NULL)
RETURNS TABLE ("User_Name" varchar, "EventOccurrence_Count" integer) LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
	RETURN QUERY
	SELECT "User_Name", COUNT(*)::integer FROM "EventOccurrences" WHERE "User_Name" IS NOT NULL GROUP BY "User_Name" ORDER BY "User_Name";
END $$;

CREATE FUNCTION "EventTypes_GetEventTypes"(session_user_name varchar DEFAULT NULL)
RETURNS SETOF "EventTypes" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "EventTypes" ORDER BY "Event_Code";
END $$;

-- Licenses

CREATE FUNCTION "Licenses_UpdateLicense"("@External_Id" varchar DEFAULT NULL, "@Title_Text" varchar DEFAULT NULL, "@LicenseUrls_Csv" text DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
	id integer;
BEGIN
	UPDATE "Licenses" SET "Title_Text" = "@Title_Text" WHERE "External_Id" = "@External_Id" RETURNING "License_Id" INTO id;
	DELETE FROM "LicenseUrls" WHERE "License_Id" = id;
	INSERT INTO "LicenseUrls" ("License_Id", "License_Url")
	SELECT DISTINCT id, trim(u) FROM unnest(string_to_array("@LicenseUrls_Csv", ',')) u WHERE id IS NOT NULL AND trim(u) <> '';
END $$;

CREATE FUNCTION "Licenses_ImportLicense"("@External_Id" varchar DEFAULT NULL, "@Title_Text" varchar DEFAULT NULL, "@LicenseUrls_Csv" text DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO "Licenses" ("External_Id", "Title_Text") VALUES ("@External_Id", "@Title_Text") ON CONFLICT ("External_Id") DO NOTHING;
	PERFORM "Licenses_UpdateLicense"("@External_Id", "@Title_Text", "@LicenseUrls_Csv");
END $$;

CREATE FUNCTION "Licenses_DeleteLicense"("@License_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "Licenses" WHERE "License_Id" = "@License_Id";
END $$;

CREATE FUNCTION "Licenses_GetLicenses"(session_user_name varchar DEFAULT NULL)
RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
	licenses refcursor;
	urls refcursor;
BEGIN
	OPEN licenses FOR SELECT * FROM "Licenses" ORDER BY "External_Id";
	RETURN NEXT licenses;
	OPEN urls FOR SELECT * FROM "LicenseUrls" ORDER BY "License_Id", "License_Url";
	RETURN NEXT urls;
END $$;

CREATE FUNCTION "LicenseRules_CreateOrUpdateLicenseRule"("@Feed_Id" integer DEFAULT NULL, "@License_Id" integer DEFAULT NULL, "@Allow_Indicator" char(1) DEFAULT NULL, INOUT "@LicenseRule_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
	IF "@LicenseRule_Id" IS NULL THEN
		INSERT INTO "LicenseRules" ("Feed_Id", "License_Id", "Allow_Indicator") VALUES ("@Feed_Id", "@License_Id", "@Allow_Indicator")
		RETURNING "LicenseRule_Id" INTO "@LicenseRule_Id";
	ELSE
		UPDATE "LicenseRules" SET "Feed_Id" = "@Feed_Id", "License_Id" = "@License_Id", "Allow_Indicator" = "@Allow_Indicator"
		 WHERE "LicenseRule_Id" = "@LicenseRule_Id";
	END IF;
END $$;

CREATE FUNCTION "LicenseRules_DeleteLicenseRule"("@LicenseRule_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "LicenseRules" WHERE "LicenseRule_Id" = "@LicenseRule_Id";
END $$;

CREATE FUNCTION "LicenseRules_GetLicenseRules"("@Feed_Id" integer DEFAULT NULL, "@GlobalOnly_Indicator" char(1) DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS TABLE ("LicenseRule_Id" integer, "Feed_Id" integer, "Feed_Name" varchar, "FeedType_Name" varchar, "License_Id" integer,
	"License_External_Id" varchar, "License_Title_Text" varchar, "Allow_Indicator" char(1))
LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
	RETURN QUERY
	SELECT r."LicenseRule_Id", r."Feed_Id", f."Feed_Name"::varchar, f."FeedType_Name"::varchar, r."License_Id", l."External_Id", l."Title_Text", r."Allow_Indicator"
	  FROM "LicenseRules" r
	  JOIN "Licenses" l ON l."License_Id" = r."License_Id"
	  LEFT JOIN "Feeds" f ON f."Feed_Id" = r."Feed_Id"
	 WHERE ("@Feed_Id" IS NULL OR r."Feed_Id" = "@Feed_Id")
	   AND (COALESCE("@GlobalOnly_Indicator", 'N') = 'N' OR r."Feed_Id" IS NULL)
	 ORDER BY r."LicenseRule_Id";
END $$;

CREATE FUNCTION "LicenseRules_GetMatchingRule"("@Feed_Id" integer DEFAULT NULL, "@Match_Term" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
	rules refcursor;
	licenses refcursor;
BEGIN
	OPEN rules FOR
	SELECT r.* FROM "LicenseRules_GetLicenseRules"() r
	 WHERE (r."Feed_Id" = "@Feed_Id" OR r."Feed_Id" IS NULL)
	   AND (r."License_External_Id" = "@Match_Term" OR EXISTS (SELECT 1 FROM "LicenseUrls" u WHERE u."License_Id" = r."License_Id" AND u."License_Url" = "@Match_Term"))
	 ORDER BY r."Feed_Id" NULLS LAST
	 LIMIT 1;
	RETURN NEXT rules;
	OPEN licenses FOR
	SELECT l.* FROM "Licenses" l
	 WHERE l."External_Id" = "@Match_Term" OR EXISTS (SELECT 1 FROM "LicenseUrls" u WHERE u."License_Id" = l."License_Id" AND u."License_Url" = "@Match_Term");
	RETURN NEXT licenses;
END $$;

-- Assessment types and vulnerabilities

CREATE FUNCTION "AssessmentTypes_CreateOrUpdateAssessmentType"("@AssessmentType_Name" varchar DEFAULT NULL, "@BlockDownload_Indicator" char(1) DEFAULT NULL, "@Expiration_Days" integer DEFAULT NULL, "@Severity_Code" char(1) DEFAULT NULL, "@Custom_Color" integer DEFAULT NULL, INOUT "@AssessmentType_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
	IF "@AssessmentType_Id" IS NULL THEN
		INSERT INTO "AssessmentTypes" ("AssessmentType_Name", "BlockDownload_Indicator", "Expiration_Days", "Severity_Code", "Custom_Color")
		VALUES ("@AssessmentType_Name", "@BlockDownload_Indicator", "@Expiration_Days", "@Severity_Code", "@Custom_Color")
		RETURNING "AssessmentType_Id" INTO "@AssessmentType_Id";
	ELSE
		UPDATE "AssessmentTypes"
		   SET "AssessmentType_Name" = "@AssessmentType_Name", "BlockDownload_Indicator" = "@BlockDownload_Indicator", "Expiration_Days" = "@Expiration_Days",
		       "Severity_Code" = "@Severity_Code", "Custom_Color" = "@Custom_Color"
		 WHERE "AssessmentType_Id" = "@AssessmentType_Id";
	END IF;
END $$;

CREATE FUNCTION "AssessmentTypes_DeleteAssessmentType"("@AssessmentType_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "AssessmentTypes" WHERE "AssessmentType_Id" = "@AssessmentType_Id";
END $$;

CREATE FUNCTION "AssessmentTypes_GetAssessmentTypes"(session_user_name varchar DEFAULT NULL)
RETURNS SETOF "AssessmentTypes" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "AssessmentTypes" ORDER BY "AssessmentType_Name";
END $$;

CREATE FUNCTION "VulnerabilitySources_CreateOrUpdateVulnerabilitySource"("@VulnerabilitySource_Name" varchar DEFAULT NULL, "@Configuration_Xml" xml DEFAULT NULL, INOUT "@VulnerabilitySource_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
	IF "@VulnerabilitySource_Id" IS NULL THEN
		INSERT INTO "VulnerabilitySources" ("VulnerabilitySource_Name", "Configuration_Xml") VALUES ("@VulnerabilitySource_Name", "@Configuration_Xml"::text)
		RETURNING "VulnerabilitySource_Id" INTO "@VulnerabilitySource_Id";
	ELSE
		UPDATE "VulnerabilitySources" SET "VulnerabilitySource_Name" = "@VulnerabilitySource_Name", "Configuration_Xml" = "@Configuration_Xml"::text
		 WHERE "VulnerabilitySource_Id" = "@VulnerabilitySource_Id";
	END IF;
END $$;

CREATE FUNCTION "VulnerabilitySources_DeleteVulnerabilitySource"("@VulnerabilitySource_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "FeedVulnerabilitySources" WHERE "VulnerabilitySource_Id" = "@VulnerabilitySource_Id";
	DELETE FROM "VulnerabilitySources" WHERE "VulnerabilitySource_Id" = "@VulnerabilitySource_Id";
END $$;

CREATE FUNCTION "VulnerabilitySources_GetVulnerabilitySources"(session_user_name varchar DEFAULT NULL)
RETURNS SETOF "VulnerabilitySources" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "VulnerabilitySources" ORDER BY "VulnerabilitySource_Name";
END $$;

CREATE FUNCTION "Vulnerabilities_CreateOrUpdateVulnerability"("@FeedType_Name" varchar DEFAULT NULL, "@External_Id" varchar DEFAULT NULL, "@Package_Name" varchar DEFAULT NULL, "@Package_Versions" varchar DEFAULT NULL, "@Title_Text" varchar DEFAULT NULL, "@Description_Text" text DEFAULT NULL, "@VulnerabilitySource_Id" integer DEFAULT NULL, INOUT "@Vulnerability_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
	IF "@Vulnerability_Id" IS NULL THEN
		INSERT INTO "Vulnerabilities" ("FeedType_Name", "External_Id", "Package_Name", "Package_Versions", "Title_Text", "Description_Text", "VulnerabilitySource_Id")
		VALUES ("@FeedType_Name", "@External_Id", "@Package_Name", "@Package_Versions", "@Title_Text", "@Description_Text", "@VulnerabilitySource_Id")
		RETURNING "Vulnerability_Id" INTO "@Vulnerability_Id";
	ELSE
		UPDATE "Vulnerabilities"
		   SET "FeedType_Name" = "@FeedType_Name", "External_Id" = "@External_Id", "Package_Name" = "@Package_Name", "Package_Versions" = "@Package_Versions",
		       "Title_Text" = "@Title_Text", "Description_Text" = "@Description_Text", "VulnerabilitySource_Id" = "@VulnerabilitySource_Id"
		 WHERE "Vulnerability_Id" = "@Vulnerability_Id";
	END IF;
END $$;

CREATE FUNCTION "Vulnerabilities_UpdateExternalVulnerability"("@FeedType_Name" varchar DEFAULT NULL, "@External_Id" varchar DEFAULT NULL, "@Package_Name" varchar DEFAULT NULL, "@Package_Versions" varchar DEFAULT NULL, "@Title_Text" varchar DEFAULT NULL, "@Description_Text" text DEFAULT NULL, "@VulnerabilitySource_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	PERFORM "Vulnerabilities_CreateOrUpdateVulnerability"("@FeedType_Name", "@External_Id", "@Package_Name", "@Package_Versions", "@Title_Text", "@Description_Text", "@VulnerabilitySource_Id",
		(SELECT "Vulnerability_Id" FROM "Vulnerabilities" WHERE "VulnerabilitySource_Id" = "@VulnerabilitySource_Id" AND "External_Id" = "@External_Id"));
END $$;

CREATE FUNCTION "Vulnerabilities_DeleteVulnerability"("@Vulnerability_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "Vulnerabilities" WHERE "Vulnerability_Id" = "@Vulnerability_Id";
END $$;

CREATE FUNCTION "Vulnerabilities_CreateAssessment"("@Vulnerability_Id" integer DEFAULT NULL, "@AssessmentType_Id" integer DEFAULT NULL, "@Assessment_Date" timestamp DEFAULT NULL, "@AssessedBy_User_Name" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	UPDATE "Vulnerabilities"
	   SET "AssessmentType_Id" = "@AssessmentType_Id", "Assessment_Date" = "@Assessment_Date", "AssessedBy_User_Name" = "@AssessedBy_User_Name"
	 WHERE "Vulnerability_Id" = "@Vulnerability_Id";
END $$;

CREATE FUNCTION "Vulnerabilities_CreateOrUpdateComment"("@Vulnerability_Id" integer DEFAULT NULL, "@Comment_Text" text DEFAULT NULL, "@CommentedBy_User_Name" varchar DEFAULT NULL, "@CommentedOn_Date" timestamp DEFAULT NULL, INOUT "@VulnerabilityComment_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
	IF "@VulnerabilityComment_Id" IS NULL THEN
		INSERT INTO "VulnerabilityComments" ("Vulnerability_Id", "Comment_Text", "CommentedBy_User_Name", "CommentedOn_Date")
		VALUES ("@Vulnerability_Id", "@Comment_Text", "@CommentedBy_User_Name", "@CommentedOn_Date")
		RETURNING "VulnerabilityComment_Id" INTO "@VulnerabilityComment_Id";
	ELSE
		UPDATE "VulnerabilityComments"
		   SET "Comment_Text" = "@Comment_Text", "CommentedBy_User_Name" = "@CommentedBy_User_Name", "CommentedOn_Date" = "@CommentedOn_Date"
		 WHERE "VulnerabilityComment_Id" = "@VulnerabilityComment_Id";
	END IF;
END $$;

CREATE FUNCTION "Vulnerabilities_DeleteComment"("@VulnerabilityComment_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "VulnerabilityComments" WHERE "VulnerabilityComment_Id" = "@VulnerabilityComment_Id";
END $$;

CREATE VIEW "Vulnerabilities_Extended" AS
SELECT v."Vulnerability_Id", v."FeedType_Name", v."External_Id", v."Package_Name", v."Package_Versions", v."Title_Text", v."Description_Text",
	v."VulnerabilitySource_Id", s."VulnerabilitySource_Name", v."AssessmentType_Id", v."Assessment_Date", v."AssessedBy_User_Name",
	a."AssessmentType_Name", a."BlockDownload_Indicator", a."Expiration_Days", a."Severity_Code", a."Custom_Color"
  FROM "Vulnerabilities" v
  JOIN "VulnerabilitySources" s ON s."VulnerabilitySource_Id" = v."VulnerabilitySource_Id"
  LEFT JOIN "AssessmentTypes" a ON a."AssessmentType_Id" = v."AssessmentType_Id";

CREATE FUNCTION "Vulnerabilities_GetVulnerabilities"("@FeedType_Name" varchar DEFAULT NULL, "@Package_Name" varchar DEFAULT NULL, "@Max_Count" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "Vulnerabilities_Extended" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT * FROM "Vulnerabilities_Extended"
	 WHERE ("@FeedType_Name" IS NULL OR "FeedType_Name" = "@FeedType_Name")
	   AND ("@Package_Name" IS NULL OR lower("Package_Name") = lower("@Package_Name"))
	 ORDER BY "Vulnerability_Id" DESC
	 LIMIT "@Max_Count";
END $$;

CREATE FUNCTION "Vulnerabilities_GetVulnerabilitiesForPackage"("@Feed_Id" integer DEFAULT NULL, "@Package_Name" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "Vulnerabilities_Extended" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY
	SELECT v.* FROM "Vulnerabilities_Extended" v
	  JOIN "FeedVulnerabilitySources" fs ON fs."VulnerabilitySource_Id" = v."VulnerabilitySource_Id"
	  JOIN "Feeds" f ON f."Feed_Id" = fs."Feed_Id" AND f."FeedType_Name" = v."FeedType_Name"
	 WHERE fs."Feed_Id" = "@Feed_Id" AND lower(v."Package_Name") = lower("@Package_Name")
	 ORDER BY v."Vulnerability_Id";
END $$;

CREATE FUNCTION "Vulnerabilities_GetVulnerability"("@Vulnerability_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
	vulnerabilities refcursor;
	comments refcursor;
BEGIN
	OPEN vulnerabilities FOR SELECT * FROM "Vulnerabilities_Extended" WHERE "Vulnerability_Id" = "@Vulnerability_Id";
	RETURN NEXT vulnerabilities;
	OPEN comments FOR SELECT * FROM "VulnerabilityComments" WHERE "Vulnerability_Id" = "@Vulnerability_Id" ORDER BY "CommentedOn_Date";
	RETURN NEXT comments;
END $$;

-- Dashboards

CREATE VIEW "DashboardPackageVersions" AS
SELECT "Feed_Id", NULL::varchar AS "Group_Name", "Package_Id"::varchar AS "Package_Name", "Version_Text"::varchar, "Published_Date",
	"Download_Count", "Package_Size", "Cached_Indicator"
FROM "NuGetPackages"
UNION ALL
SELECT p."Feed_Id", p."Group_Name", p."Package_Name", v."Version_Text", v."Published_Date", v."Download_Count", v."Package_Size", v."Cached_Indicator"
FROM "ProGetPackageVersions" v JOIN "ProGetPackages" p ON p."ProGetPackage_Id" = v."ProGetPackage_Id"
UNION ALL
SELECT p."Feed_Id", p."Scope_Name", p."Package_Name", v."Version_Text", v."Published_Date", v."Download_Count", v."Package_Size", v."Cached_Indicator"
FROM "NpmPackageVersions" v JOIN "NpmPackages" p ON p."Package_Id" = v."Package_Id"
UNION ALL
SELECT a."Feed_Id", a."GroupId_Text", a."ArtifactId_Text", f."Version_Text", f."Updated_Date", f."Download_Count", f."File_Size", f."Cached_Indicator"
FROM "MavenArtifactFiles" f JOIN "MavenArtifacts" a ON a."MavenArtifact_Id" = f."MavenArtifact_Id"
UNION ALL
SELECT g."Feed_Id", NULL, g."Gem_Name", v."Version_Text", v."Published_Date", v."Download_Count", v."Gem_Size", v."Cached_Indicator"
FROM "RubyGemVersions" v JOIN "RubyGems" g ON g."Gem_Id" = v."Gem_Id"
UNION ALL
SELECT "Feed_Id", NULL, "Package_Id", concat_ws('.', "Major_Number", "Minor_Number", "Build_Number", "Revision_Number"),
	"Published_Date", "Download_Count", "Package_Size", "Cached_Indicator"
FROM "VsixPackages";

CREATE FUNCTION "Dashboards_GetDashboardInfo"("@Packages_Count" integer DEFAULT NULL, "@IncludeInactive_Indicator" char(1) DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
	latest refcursor;
	feeds refcursor;
BEGIN
	OPEN latest FOR
	SELECT p."Feed_Id", f."Feed_Name", p."Package_Name" AS "Package_Id", p."Version_Text", max(p."Published_Date") AS "Published_Date", f."FeedType_Name", p."Group_Name" AS "Group_Id"
	  FROM "DashboardPackageVersions" p JOIN "Feeds" f ON f."Feed_Id" = p."Feed_Id"
	 WHERE "@IncludeInactive_Indicator" = 'Y' OR f."Active_Indicator" = 'Y'
	 GROUP BY p."Feed_Id", f."Feed_Name", f."FeedType_Name", p."Group_Name", p."Package_Name", p."Version_Text"
	 ORDER BY 5 DESC
	 LIMIT "@Packages_Count";
	RETURN NEXT latest;
	OPEN feeds FOR
	SELECT f."Feed_Id", f."Feed_Name", f."FeedType_Name",
		sum(p."Download_Count")::integer AS "Package_Download_Count",
		(count(DISTINCT (p."Group_Name", p."Package_Name", p."Version_Text")) FILTER (WHERE p."Feed_Id" IS NOT NULL))::integer AS "Package_Count",
		sum(p."Package_Size") FILTER (WHERE p."Cached_Indicator" = 'N')::bigint AS "Feed_Size",
		sum(p."Package_Size") FILTER (WHERE p."Cached_Indicator" = 'Y')::bigint AS "Cache_Size",
		f."Active_Indicator"
	  FROM "Feeds" f LEFT JOIN "DashboardPackageVersions" p ON p."Feed_Id" = f."Feed_Id"
	 WHERE "@IncludeInactive_Indicator" = 'Y' OR f."Active_Indicator" = 'Y'
	 GROUP BY f."Feed_Id", f."Feed_Name", f."FeedType_Name", f."Active_Indicator"
	 ORDER BY f."Feed_Name";
	RETURN NEXT feeds;
END $$;

CREATE FUNCTION "Dashboards_GetLargestPackages"("@Feed_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS TABLE ("Feed_Id" integer, "Package_Name" varchar, "Total_Size" bigint) LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
	RETURN QUERY
	SELECT p."Feed_Id", concat_ws('/', p."Group_Name", p."Package_Name")::varchar, sum(p."Package_Size")::bigint
	  FROM "DashboardPackageVersions" p
	 WHERE "@Feed_Id" IS NULL OR p."Feed_Id" = "@Feed_Id"
	 GROUP BY p."Feed_Id", p."Group_Name", p."Package_Name"
	 ORDER BY 3 DESC NULLS LAST;
END $$;

CREATE FUNCTION "VulnerabilitySources_GetAllPackages"("@VulnerabilitySource_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS TABLE ("Feed_Id" integer, "Package_Name" varchar, "Group_Name" varchar, "FeedType_Name" varchar) LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
	RETURN QUERY
	SELECT DISTINCT p."Feed_Id", p."Package_Name", p."Group_Name", f."FeedType_Name"::varchar
	  FROM "DashboardPackageVersions" p
	  JOIN "Feeds" f ON f."Feed_Id" = p."Feed_Id"
	  JOIN "FeedVulnerabilitySources" s ON s."Feed_Id" = p."Feed_Id"
	 WHERE s."VulnerabilitySource_Id" = "@VulnerabilitySource_Id";
END $$;

CREATE FUNCTION "Dashboards_GetFeedVulnerabilityAssessments"("@Feed_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS TABLE ("Feed_Id" integer, "AssessmentType_Name" varchar, "Custom_Color" integer, "Vulnerability_Count" integer) LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
	RETURN QUERY
	SELECT f."Feed_Id", v."AssessmentType_Name", v."Custom_Color", count(DISTINCT v."Vulnerability_Id")::integer
	  FROM "Feeds" f
	  JOIN "FeedVulnerabilitySources" s ON s."Feed_Id" = f."Feed_Id"
	  JOIN "Vulnerabilities_Extended" v ON v."VulnerabilitySource_Id" = s."VulnerabilitySource_Id" AND v."FeedType_Name" = f."FeedType_Name"
	 WHERE ("@Feed_Id" IS NULL OR f."Feed_Id" = "@Feed_Id")
	   AND EXISTS (SELECT 1 FROM "DashboardPackageVersions" p WHERE p."Feed_Id" = f."Feed_Id" AND lower(p."Package_Name") = lower(v."Package_Name"))
	 GROUP BY f."Feed_Id", v."AssessmentType_Name", v."Custom_Color"
	 ORDER BY f."Feed_Id", v."AssessmentType_Name";
END $$;
