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
	"Feed_Id" integer,
	"Frequency_Hours" integer,
	"StartTimeOfDay_Minutes" integer NOT NULL,
	"EndTimeOfDay_Minutes" integer NOT NULL,
	"Active_Indicator" char(1) NOT NULL,
	"RunImmediately_User" varchar(255),
	"Connector_Id" integer
);

CREATE TABLE "ScheduledTaskExecutions" (
	"Execution_Id" integer PRIMARY KEY REFERENCES "Executions" ON DELETE CASCADE,
	"ScheduledTask_Id" integer NOT NULL REFERENCES "ScheduledTasks" ON DELETE CASCADE
);

CREATE TABLE "FeedSyncExecutions" (
	"Execution_Id" integer PRIMARY KEY REFERENCES "Executions" ON DELETE CASCADE,
	"Feed_Id" integer NOT NULL,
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
	"Feed_Id" integer,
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

CREATE FUNCTION "LogMessages_AddMessage"("@Message_Text" text, "@Category_Name" varchar, "@Message_Level" integer, "@Details_Bytes" bytea DEFAULT NULL, "@Feed_Id" integer DEFAULT NULL, "@Connector_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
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

CREATE FUNCTION "LogMessages_GetMessages"("@Row_Count" integer, "@IncludeReadMessages_Indicator" char(1) DEFAULT NULL, "@Category_Name" varchar DEFAULT NULL, "@Message_Level" integer DEFAULT NULL, "@Feed_Id" integer DEFAULT NULL, "@Connector_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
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

CREATE FUNCTION "LogMessages_GetMessage"("@LogMessage_Id" integer, session_user_name varchar DEFAULT NULL)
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

CREATE FUNCTION "LogMessages_SetReadIndicator"("@LogMessage_Id" integer, "@Read_Indicator" char(1), session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	UPDATE "LogMessages" SET "Read_Indicator" = "@Read_Indicator" WHERE "LogMessage_Id" = "@LogMessage_Id";
END $$;
