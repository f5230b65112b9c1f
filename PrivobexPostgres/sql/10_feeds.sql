CREATE TABLE "Feeds" (
	"Feed_Id" serial PRIMARY KEY,
	"Feed_Name" varchar(50) NOT NULL,
	"Feed_Description" text,
	"Active_Indicator" char(1) NOT NULL DEFAULT 'Y',
	"Cache_Connectors_Indicator" char(1) NOT NULL DEFAULT 'Y',
	"DropPath_Text" varchar(260),
	"FeedPathOverride_Text" varchar(260),
	"FeedType_Name" varchar(20) NOT NULL,
	"PackageStoreConfiguration_Xml" text,
	"SyncToken_Bytes" bytea,
	"SyncTarget_Url" varchar(250),
	"LastSync_Date" timestamp,
	"AllowUnknownLicenses_Indicator" char(1)
);
CREATE UNIQUE INDEX "UQ__Feeds__Feed_Name" ON "Feeds" (lower("Feed_Name"));

CREATE TABLE "Connectors" (
	"Connector_Id" serial PRIMARY KEY,
	"Connector_Name" varchar(100) NOT NULL,
	"Connector_Url" varchar(250),
	"FeedType_Name" varchar(20) NOT NULL,
	"User_Name" varchar(200),
	"Password_Bytes" bytea,
	"Timeout_Period" integer NOT NULL DEFAULT 10,
	"Filter_Csv" text,
	"IndexUpdated_Date" timestamp,
	"Status_Code" char(1),
	"Package_Count" bigint,
	"LastTest_Date" timestamp,
	"MetadataCache_Enabled_Indicator" char(1) NOT NULL DEFAULT 'N',
	"MetadataCache_Minutes" integer NOT NULL DEFAULT 30,
	"MetadataCache_Count" integer NOT NULL DEFAULT 100
);
CREATE UNIQUE INDEX "UQ__Connectors__Connector_Name" ON "Connectors" (lower("Connector_Name"));

CREATE TABLE "FeedConnectors" (
	"Feed_Id" integer NOT NULL REFERENCES "Feeds" ON DELETE CASCADE,
	"Sequence_Number" integer NOT NULL,
	"Connector_Id" integer NOT NULL REFERENCES "Connectors" ON DELETE CASCADE,
	PRIMARY KEY ("Feed_Id", "Connector_Id")
);

CREATE VIEW "FeedConnectors_Extended" AS
SELECT f."Feed_Id", f."Feed_Name", f."Active_Indicator" AS "Feed_Active_Indicator", c."Connector_Name", c."Connector_Id",
	fc."Sequence_Number", c."User_Name", c."Password_Bytes", c."Timeout_Period", c."Filter_Csv", c."Connector_Url",
	c."IndexUpdated_Date", c."Status_Code", c."Package_Count", c."LastTest_Date", c."MetadataCache_Enabled_Indicator"
FROM "FeedConnectors" fc
JOIN "Feeds" f ON f."Feed_Id" = fc."Feed_Id"
JOIN "Connectors" c ON c."Connector_Id" = fc."Connector_Id";

CREATE TABLE "ConnectorResponses" (
	"ConnectorResponse_Id" serial PRIMARY KEY,
	"Connector_Id" integer NOT NULL REFERENCES "Connectors" ON DELETE CASCADE,
	"Request_Hash" bytea NOT NULL,
	"Request_Url" bytea,
	"Content_Type" varchar(50),
	"Content_Length" integer NOT NULL,
	"Content_Bytes" bytea,
	"LastUsed_Date" timestamp NOT NULL,
	"Populated_Date" timestamp NOT NULL,
	"Request_Count" integer NOT NULL DEFAULT 0,
	UNIQUE ("Connector_Id", "Request_Hash")
);

CREATE TABLE "NpmConnectorPackages" (
	"Connector_Id" integer NOT NULL REFERENCES "Connectors" ON DELETE CASCADE,
	"Package_Name" varchar(200) NOT NULL,
	"Package_Version" varchar(200) NOT NULL,
	"Modified_Date" timestamp NOT NULL,
	"PackageJson_Bytes" bytea,
	PRIMARY KEY ("Connector_Id", "Package_Name", "Package_Version")
);

CREATE TABLE "FeedAdapters" (
	"Feed_Id" integer NOT NULL REFERENCES "Feeds" ON DELETE CASCADE,
	"FeedAdapter_Sequence" integer NOT NULL,
	"FeedAdapter_Name" varchar(50) NOT NULL,
	"FeedAdapterType_Code" varchar(8) NOT NULL,
	"FeedAdapter_Configuration" text,
	PRIMARY KEY ("Feed_Id", "FeedAdapter_Sequence")
);

CREATE TABLE "FeedPackageFilters" (
	"Feed_Id" integer NOT NULL REFERENCES "Feeds" ON DELETE CASCADE,
	"Sequence_Number" integer NOT NULL,
	"PackageFilter_Name" varchar(50) NOT NULL,
	"PackageFilter_Configuration" text,
	PRIMARY KEY ("Feed_Id", "Sequence_Number")
);

CREATE TABLE "FeedPackageAccessRules" (
	"Feed_Id" integer NOT NULL REFERENCES "Feeds" ON DELETE CASCADE,
	"Sequence_Number" integer NOT NULL,
	"PackageAccessRule_Name" varchar(50) NOT NULL,
	"PackageAccessRule_Configuration" text,
	PRIMARY KEY ("Feed_Id", "Sequence_Number")
);

CREATE TABLE "FeedRetentionRules" (
	"Feed_Id" integer NOT NULL REFERENCES "Feeds" ON DELETE CASCADE,
	"Sequence_Number" integer NOT NULL,
	"DeletePrereleaseVersions_Indicator" char(1) NOT NULL DEFAULT 'N',
	"DeleteCached_Indicator" char(1) NOT NULL DEFAULT 'N',
	"KeepVersions_Count" integer,
	"KeepUsedWithin_Days" integer,
	"DeletePackageIds_Csv" text,
	"KeepPackageIds_Csv" text,
	"SizeTrigger_KBytes" bigint,
	"SizeExclusive_Indicator" char(1) NOT NULL DEFAULT 'N',
	"TriggerDownload_Count" integer,
	PRIMARY KEY ("Feed_Id", "Sequence_Number")
);

CREATE VIEW "FeedRetentionRules_Extended" AS
SELECT r."Feed_Id", f."Feed_Name", f."FeedType_Name", r."Sequence_Number", r."DeletePrereleaseVersions_Indicator",
	r."KeepVersions_Count", r."KeepUsedWithin_Days", r."DeletePackageIds_Csv", r."KeepPackageIds_Csv", r."DeleteCached_Indicator",
	r."SizeTrigger_KBytes", r."SizeExclusive_Indicator", r."TriggerDownload_Count"
FROM "FeedRetentionRules" r
JOIN "Feeds" f ON f."Feed_Id" = r."Feed_Id";

CREATE TABLE "NuGetFeeds" (
	"Feed_Id" integer PRIMARY KEY REFERENCES "Feeds" ON DELETE CASCADE,
	"APIKey_Text" varchar(100),
	"SymbolServerEnabled_Indicator" char(1),
	"StripSymbolFiles_Indicator" char(1),
	"Legacy_Indicator" char(1)
);

CREATE VIEW "NuGetFeeds_Extended" AS
SELECT f."Feed_Id", f."Feed_Name", f."Feed_Description", f."Active_Indicator", f."Cache_Connectors_Indicator", f."FeedType_Name",
	f."DropPath_Text", f."FeedPathOverride_Text", n."APIKey_Text", n."SymbolServerEnabled_Indicator", n."StripSymbolFiles_Indicator",
	f."PackageStoreConfiguration_Xml", n."Legacy_Indicator", f."SyncToken_Bytes", f."SyncTarget_Url", f."LastSync_Date",
	f."AllowUnknownLicenses_Indicator"
FROM "Feeds" f
LEFT JOIN "NuGetFeeds" n ON n."Feed_Id" = f."Feed_Id";

CREATE TABLE "NuGetSyncFeeds" (
	"Feed_Id" integer PRIMARY KEY REFERENCES "Feeds" ON DELETE CASCADE,
	"Sync_Url" varchar(250) NOT NULL,
	"RemoteFeed_Name" varchar(250),
	"RemoteFeed_APIKey_Bytes" bytea,
	"Sync_Frequency_Minutes" integer NOT NULL,
	"Active_Indicator" char(1) NOT NULL DEFAULT 'Y',
	"Last_Sync_Date" timestamp
);

CREATE TABLE "FeedVulnerabilitySources" (
	"Feed_Id" integer NOT NULL REFERENCES "Feeds" ON DELETE CASCADE,
	"VulnerabilitySource_Id" integer NOT NULL,
	PRIMARY KEY ("Feed_Id", "VulnerabilitySource_Id")
);

CREATE TABLE "IndexingServers" (
	"Server_Name" varchar(64) PRIMARY KEY,
	"IPAddress_Text" varchar(100),
	"LastUpdated_Date" timestamp NOT NULL,
	"Primary_Indicator" char(1) NOT NULL DEFAULT 'N'
);

CREATE TABLE "ChunkedUploads" (
	"Feed_Id" integer NOT NULL REFERENCES "Feeds" ON DELETE CASCADE,
	"Upload_Id" varchar(100) NOT NULL,
	"Expected_Length" bigint NOT NULL,
	"Started_Date" timestamp NOT NULL,
	"Part_Size" bigint NOT NULL,
	PRIMARY KEY ("Feed_Id", "Upload_Id")
);

CREATE TABLE "ChunkedUploadParts" (
	"Feed_Id" integer NOT NULL,
	"Upload_Id" varchar(100) NOT NULL,
	"Part_Index" integer NOT NULL,
	"Part_Size" bigint NOT NULL,
	"Completed_Date" timestamp NOT NULL,
	PRIMARY KEY ("Feed_Id", "Upload_Id", "Part_Index"),
	FOREIGN KEY ("Feed_Id", "Upload_Id") REFERENCES "ChunkedUploads" ON DELETE CASCADE
);

-- Feeds

CREATE FUNCTION "Feeds_CreateFeed"("@Feed_Name" varchar DEFAULT NULL, "@FeedType_Name" varchar DEFAULT NULL,
	INOUT "@Feed_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
	IF "@Feed_Id" IS NULL THEN
		INSERT INTO "Feeds" ("Feed_Name", "FeedType_Name") VALUES ("@Feed_Name", "@FeedType_Name")
		RETURNING "Feed_Id" INTO "@Feed_Id";
		IF "@FeedType_Name" IN ('NuGet', 'Chocolatey', 'Deployment', 'PowerShell') THEN
			INSERT INTO "NuGetFeeds" VALUES ("@Feed_Id", NULL, 'N', 'N', 'N');
		END IF;
	ELSE
		UPDATE "Feeds" SET "Feed_Name" = coalesce("@Feed_Name", "Feed_Name"), "FeedType_Name" = coalesce("@FeedType_Name", "FeedType_Name")
		WHERE "Feed_Id" = "@Feed_Id";
	END IF;
END $$;

CREATE FUNCTION "Feeds_SetFeedProperty"("@Feed_Id" integer DEFAULT NULL, "@Feed_Name" varchar DEFAULT NULL,
	"@Feed_Description" text DEFAULT NULL, "@Active_Indicator" char(1) DEFAULT NULL, "@Cache_Connectors_Indicator" char(1) DEFAULT NULL,
	"@FeedType_Name" varchar DEFAULT NULL, "@DropPath_Text" varchar DEFAULT NULL, "@FeedPathOverride_Text" varchar DEFAULT NULL,
	"@PackageStoreConfiguration_Xml" text DEFAULT NULL, "@SyncToken_Bytes" bytea DEFAULT NULL, "@SyncTarget_Url" varchar DEFAULT NULL,
	"@AllowUnknownLicenses_Indicator2" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	UPDATE "Feeds" SET
		"Feed_Name" = coalesce("@Feed_Name", "Feed_Name"),
		"Feed_Description" = coalesce("@Feed_Description", "Feed_Description"),
		"Active_Indicator" = coalesce("@Active_Indicator", "Active_Indicator"),
		"Cache_Connectors_Indicator" = coalesce("@Cache_Connectors_Indicator", "Cache_Connectors_Indicator"),
		"FeedType_Name" = coalesce("@FeedType_Name", "FeedType_Name"),
		"DropPath_Text" = coalesce("@DropPath_Text", "DropPath_Text"),
		"FeedPathOverride_Text" = coalesce("@FeedPathOverride_Text", "FeedPathOverride_Text"),
		"PackageStoreConfiguration_Xml" = coalesce("@PackageStoreConfiguration_Xml", "PackageStoreConfiguration_Xml"),
		"SyncToken_Bytes" = coalesce("@SyncToken_Bytes", "SyncToken_Bytes"),
		"SyncTarget_Url" = coalesce("@SyncTarget_Url", "SyncTarget_Url"),
		"AllowUnknownLicenses_Indicator" = coalesce("@AllowUnknownLicenses_Indicator2", "AllowUnknownLicenses_Indicator")
	WHERE "Feed_Id" = "@Feed_Id";
END $$;

CREATE FUNCTION "Feeds_GetFeed"("@Feed_Id" integer DEFAULT NULL, "@Feed_Name" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "Feeds" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "Feeds" WHERE "Feed_Id" = "@Feed_Id" OR lower("Feed_Name") = lower("@Feed_Name");
END $$;

CREATE FUNCTION "Feeds_GetFeeds"("@IncludeInactive_Indicator" char(1) DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "Feeds" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "Feeds" WHERE "Active_Indicator" = 'Y' OR "@IncludeInactive_Indicator" = 'Y' ORDER BY "Feed_Name";
END $$;

CREATE FUNCTION "Feeds_DeleteFeed"("@Feed_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "Feeds" WHERE "Feed_Id" = "@Feed_Id";
END $$;

CREATE FUNCTION "Feeds_AddFeedConnector"("@Feed_Id" integer DEFAULT NULL, "@Connector_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO "FeedConnectors" ("Feed_Id", "Sequence_Number", "Connector_Id")
	SELECT "@Feed_Id", coalesce(max("Sequence_Number"), 0) + 1, "@Connector_Id" FROM "FeedConnectors" WHERE "Feed_Id" = "@Feed_Id"
	ON CONFLICT DO NOTHING;
END $$;

CREATE FUNCTION "Feeds_DeleteFeedConnector"("@Feed_Id" integer DEFAULT NULL, "@Connector_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "FeedConnectors" WHERE "Feed_Id" = "@Feed_Id" AND "Connector_Id" = "@Connector_Id";
END $$;

CREATE FUNCTION "Feeds_GetFeedConnectors"("@Feed_Id" integer DEFAULT NULL, "@Feed_Name" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "FeedConnectors_Extended" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "FeedConnectors_Extended"
	WHERE ("@Feed_Id" IS NULL OR "Feed_Id" = "@Feed_Id") AND ("@Feed_Name" IS NULL OR lower("Feed_Name") = lower("@Feed_Name"))
	ORDER BY "Feed_Id", "Sequence_Number";
END $$;

CREATE FUNCTION "Feeds_GetExtendedConfiguration"("@Feed_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
	adapters refcursor;
	rules refcursor;
	connectors refcursor;
	filters refcursor;
BEGIN
	OPEN adapters FOR SELECT * FROM "FeedAdapters" WHERE "Feed_Id" = "@Feed_Id" ORDER BY "FeedAdapter_Sequence";
	RETURN NEXT adapters;
	OPEN rules FOR SELECT * FROM "FeedPackageAccessRules" WHERE "Feed_Id" = "@Feed_Id" ORDER BY "Sequence_Number";
	RETURN NEXT rules;
	OPEN connectors FOR SELECT c.* FROM "Connectors" c JOIN "FeedConnectors" fc ON fc."Connector_Id" = c."Connector_Id"
		WHERE fc."Feed_Id" = "@Feed_Id" ORDER BY fc."Sequence_Number";
	RETURN NEXT connectors;
	OPEN filters FOR SELECT * FROM "FeedPackageFilters" WHERE "Feed_Id" = "@Feed_Id" ORDER BY "Sequence_Number";
	RETURN NEXT filters;
END $$;

CREATE FUNCTION "Feeds_GetMavenFeed"("@Feed_Id" integer DEFAULT NULL, "@Feed_Name" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
	feeds refcursor;
	connectors refcursor;
BEGIN
	OPEN feeds FOR SELECT * FROM "Feeds" WHERE "Feed_Id" = "@Feed_Id" OR lower("Feed_Name") = lower("@Feed_Name");
	RETURN NEXT feeds;
	OPEN connectors FOR SELECT * FROM "FeedConnectors_Extended" WHERE "Feed_Id" = "@Feed_Id" OR lower("Feed_Name") = lower("@Feed_Name")
		ORDER BY "Sequence_Number";
	RETURN NEXT connectors;
END $$;

CREATE FUNCTION "Feeds_GetNpmFeed"("@Feed_Id" integer DEFAULT NULL, "@Feed_Name" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "Feeds_GetMavenFeed"("@Feed_Id", "@Feed_Name");
END $$;

CREATE FUNCTION "Feeds_GetNuGetFeed"("@Feed_Id" integer DEFAULT NULL, "@Feed_Name" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
	feeds refcursor;
	connectors refcursor;
BEGIN
	OPEN feeds FOR SELECT * FROM "NuGetFeeds_Extended" WHERE "Feed_Id" = "@Feed_Id" OR lower("Feed_Name") = lower("@Feed_Name");
	RETURN NEXT feeds;
	OPEN connectors FOR SELECT * FROM "FeedConnectors_Extended" WHERE "Feed_Id" = "@Feed_Id" OR lower("Feed_Name") = lower("@Feed_Name")
		ORDER BY "Sequence_Number";
	RETURN NEXT connectors;
END $$;

CREATE FUNCTION "Feeds_SetNuGetFeedProperty"("@Feed_Id" integer DEFAULT NULL, "@APIKey_Text" varchar DEFAULT NULL,
	"@SymbolServerEnabled_Indicator" char(1) DEFAULT NULL, "@StripSymbolFiles_Indicator" char(1) DEFAULT NULL,
	"@Legacy_Indicator" char(1) DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO "NuGetFeeds" VALUES ("@Feed_Id", "@APIKey_Text", "@SymbolServerEnabled_Indicator", "@StripSymbolFiles_Indicator", "@Legacy_Indicator")
	ON CONFLICT ("Feed_Id") DO UPDATE SET
		"APIKey_Text" = coalesce(EXCLUDED."APIKey_Text", "NuGetFeeds"."APIKey_Text"),
		"SymbolServerEnabled_Indicator" = coalesce(EXCLUDED."SymbolServerEnabled_Indicator", "NuGetFeeds"."SymbolServerEnabled_Indicator"),
		"StripSymbolFiles_Indicator" = coalesce(EXCLUDED."StripSymbolFiles_Indicator", "NuGetFeeds"."StripSymbolFiles_Indicator"),
		"Legacy_Indicator" = coalesce(EXCLUDED."Legacy_Indicator", "NuGetFeeds"."Legacy_Indicator");
END $$;

CREATE FUNCTION "Feeds_GetSyncFeeds"(session_user_name varchar DEFAULT NULL)
RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
	syncs refcursor;
	feeds refcursor;
BEGIN
	OPEN syncs FOR SELECT * FROM "NuGetSyncFeeds" WHERE "Active_Indicator" = 'Y' ORDER BY "Feed_Id";
	RETURN NEXT syncs;
	OPEN feeds FOR SELECT f.* FROM "NuGetFeeds_Extended" f JOIN "NuGetSyncFeeds" s ON s."Feed_Id" = f."Feed_Id"
		WHERE s."Active_Indicator" = 'Y' ORDER BY f."Feed_Id";
	RETURN NEXT feeds;
END $$;

CREATE FUNCTION "Feeds_GetSyncSettings"("@Feed_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "NuGetSyncFeeds" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "NuGetSyncFeeds" WHERE "Feed_Id" = "@Feed_Id";
END $$;

CREATE FUNCTION "Feeds_UpdateSyncSettings"("@Feed_Id" integer DEFAULT NULL, "@Sync_Url" varchar DEFAULT NULL,
	"@RemoteFeed_Name" varchar DEFAULT NULL, "@RemoteFeed_APIKey_Bytes" bytea DEFAULT NULL, "@Sync_Frequency_Minutes" integer DEFAULT NULL,
	"@Active_Indicator" char(1) DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO "NuGetSyncFeeds" ("Feed_Id", "Sync_Url", "RemoteFeed_Name", "RemoteFeed_APIKey_Bytes", "Sync_Frequency_Minutes", "Active_Indicator")
	VALUES ("@Feed_Id", "@Sync_Url", "@RemoteFeed_Name", "@RemoteFeed_APIKey_Bytes", "@Sync_Frequency_Minutes", coalesce("@Active_Indicator", 'Y'))
	ON CONFLICT ("Feed_Id") DO UPDATE SET "Sync_Url" = EXCLUDED."Sync_Url", "RemoteFeed_Name" = EXCLUDED."RemoteFeed_Name",
		"RemoteFeed_APIKey_Bytes" = EXCLUDED."RemoteFeed_APIKey_Bytes", "Sync_Frequency_Minutes" = EXCLUDED."Sync_Frequency_Minutes",
		"Active_Indicator" = EXCLUDED."Active_Indicator";
END $$;

CREATE FUNCTION "Feeds_DeleteSyncSettings"("@Feed_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "NuGetSyncFeeds" WHERE "Feed_Id" = "@Feed_Id";
END $$;

CREATE FUNCTION "Feeds_SetLastSyncDate"("@Feed_Id" integer DEFAULT NULL, "@LastSync_Date" timestamp DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	UPDATE "Feeds" SET "LastSync_Date" = "@LastSync_Date" WHERE "Feed_Id" = "@Feed_Id";
	UPDATE "NuGetSyncFeeds" SET "Last_Sync_Date" = "@LastSync_Date" WHERE "Feed_Id" = "@Feed_Id";
END $$;

CREATE FUNCTION "Feeds_AddVulnerabilitySource"("@Feed_Id" integer DEFAULT NULL, "@VulnerabilitySource_Id" integer DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO "FeedVulnerabilitySources" VALUES ("@Feed_Id", "@VulnerabilitySource_Id") ON CONFLICT DO NOTHING;
END $$;

CREATE FUNCTION "Feeds_DeleteVulnerabilitySource"("@Feed_Id" integer DEFAULT NULL, "@VulnerabilitySource_Id" integer DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "FeedVulnerabilitySources" WHERE "Feed_Id" = "@Feed_Id" AND "VulnerabilitySource_Id" = "@VulnerabilitySource_Id";
END $$;

CREATE FUNCTION "Feeds_GetVulnerabilitySources"("@Feed_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS TABLE ("VulnerabilitySource_Id" integer, "VulnerabilitySource_Name" varchar, "Configuration_Xml" text) LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT s."VulnerabilitySource_Id", s."VulnerabilitySource_Name"::varchar, s."Configuration_Xml"::text
	FROM "VulnerabilitySources" s JOIN "FeedVulnerabilitySources" fs ON fs."VulnerabilitySource_Id" = s."VulnerabilitySource_Id"
	WHERE fs."Feed_Id" = "@Feed_Id" ORDER BY s."VulnerabilitySource_Name";
END $$;

-- Retention rules, package filters, access rules, adapters

CREATE FUNCTION "FeedRetentionRules_CreateOrUpdateRule"("@Feed_Id" integer DEFAULT NULL,
	"@DeletePrereleaseVersions_Indicator" char(1) DEFAULT NULL, "@DeleteCached_Indicator" char(1) DEFAULT NULL,
	"@KeepVersions_Count" integer DEFAULT NULL, "@KeepUsedWithin_Days" integer DEFAULT NULL, "@DeletePackageIds_Csv" text DEFAULT NULL,
	"@KeepPackageIds_Csv" text DEFAULT NULL, "@SizeTrigger_KBytes" bigint DEFAULT NULL, "@SizeExclusive_Indicator" char(1) DEFAULT NULL,
	"@TriggerDownload_Count" integer DEFAULT NULL, INOUT "@Sequence_Number" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
	IF "@Sequence_Number" IS NULL THEN
		SELECT coalesce(max("Sequence_Number"), 0) + 1 INTO "@Sequence_Number" FROM "FeedRetentionRules" WHERE "Feed_Id" = "@Feed_Id";
		INSERT INTO "FeedRetentionRules" VALUES ("@Feed_Id", "@Sequence_Number", coalesce("@DeletePrereleaseVersions_Indicator", 'N'),
			coalesce("@DeleteCached_Indicator", 'N'), "@KeepVersions_Count", "@KeepUsedWithin_Days", "@DeletePackageIds_Csv",
			"@KeepPackageIds_Csv", "@SizeTrigger_KBytes", coalesce("@SizeExclusive_Indicator", 'N'), "@TriggerDownload_Count");
	ELSE
		UPDATE "FeedRetentionRules" SET
			"DeletePrereleaseVersions_Indicator" = coalesce("@DeletePrereleaseVersions_Indicator", 'N'),
			"DeleteCached_Indicator" = coalesce("@DeleteCached_Indicator", 'N'),
			"KeepVersions_Count" = "@KeepVersions_Count", "KeepUsedWithin_Days" = "@KeepUsedWithin_Days",
			"DeletePackageIds_Csv" = "@DeletePackageIds_Csv", "KeepPackageIds_Csv" = "@KeepPackageIds_Csv",
			"SizeTrigger_KBytes" = "@SizeTrigger_KBytes", "SizeExclusive_Indicator" = coalesce("@SizeExclusive_Indicator", 'N'),
			"TriggerDownload_Count" = "@TriggerDownload_Count"
		WHERE "Feed_Id" = "@Feed_Id" AND "Sequence_Number" = "@Sequence_Number";
	END IF;
END $$;

CREATE FUNCTION "FeedRetentionRules_DeleteRule"("@Feed_Id" integer DEFAULT NULL, "@Sequence_Number" integer DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "FeedRetentionRules" WHERE "Feed_Id" = "@Feed_Id" AND "Sequence_Number" = "@Sequence_Number";
END $$;

CREATE FUNCTION "FeedRetentionRules_GetRules"("@Feed_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "FeedRetentionRules_Extended" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "FeedRetentionRules_Extended" WHERE "@Feed_Id" IS NULL OR "Feed_Id" = "@Feed_Id"
	ORDER BY "Feed_Id", "Sequence_Number";
END $$;

CREATE FUNCTION "FeedRetentionRules_ResequenceRule"("@Feed_Id" integer DEFAULT NULL, "@Sequence_Number" integer DEFAULT NULL,
	"@New_Sequence_Number" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	UPDATE "FeedRetentionRules" SET "Sequence_Number" = 0 WHERE "Feed_Id" = "@Feed_Id" AND "Sequence_Number" = "@Sequence_Number";
	IF "@New_Sequence_Number" < "@Sequence_Number" THEN
		UPDATE "FeedRetentionRules" SET "Sequence_Number" = -("Sequence_Number" + 1)
		WHERE "Feed_Id" = "@Feed_Id" AND "Sequence_Number" >= "@New_Sequence_Number" AND "Sequence_Number" < "@Sequence_Number";
	ELSE
		UPDATE "FeedRetentionRules" SET "Sequence_Number" = -("Sequence_Number" - 1)
		WHERE "Feed_Id" = "@Feed_Id" AND "Sequence_Number" > "@Sequence_Number" AND "Sequence_Number" <= "@New_Sequence_Number";
	END IF;
	UPDATE "FeedRetentionRules" SET "Sequence_Number" = -"Sequence_Number" WHERE "Feed_Id" = "@Feed_Id" AND "Sequence_Number" < 0;
	UPDATE "FeedRetentionRules" SET "Sequence_Number" = "@New_Sequence_Number" WHERE "Feed_Id" = "@Feed_Id" AND "Sequence_Number" = 0;
END $$;

CREATE FUNCTION "FeedPackageFilters_CreateOrUpdatePackageFilter"("@Feed_Id" integer DEFAULT NULL, "@PackageFilter_Name" varchar DEFAULT NULL,
	"@PackageFilter_Configuration" xml DEFAULT NULL, INOUT "@Sequence_Number" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
	IF "@Sequence_Number" IS NULL THEN
		SELECT coalesce(max("Sequence_Number"), 0) + 1 INTO "@Sequence_Number" FROM "FeedPackageFilters" WHERE "Feed_Id" = "@Feed_Id";
		INSERT INTO "FeedPackageFilters" VALUES ("@Feed_Id", "@Sequence_Number", "@PackageFilter_Name", "@PackageFilter_Configuration"::text);
	ELSE
		UPDATE "FeedPackageFilters" SET "PackageFilter_Name" = "@PackageFilter_Name", "PackageFilter_Configuration" = "@PackageFilter_Configuration"::text
		WHERE "Feed_Id" = "@Feed_Id" AND "Sequence_Number" = "@Sequence_Number";
	END IF;
END $$;

CREATE FUNCTION "FeedPackageFilters_DeletePackageFilter"("@Feed_Id" integer DEFAULT NULL, "@Sequence_Number" integer DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "FeedPackageFilters" WHERE "Feed_Id" = "@Feed_Id" AND "Sequence_Number" = "@Sequence_Number";
END $$;

CREATE FUNCTION "FeedPackageFilters_GetPackageFilters"("@Feed_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "FeedPackageFilters" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "FeedPackageFilters" WHERE "@Feed_Id" IS NULL OR "Feed_Id" = "@Feed_Id" ORDER BY "Feed_Id", "Sequence_Number";
END $$;

CREATE FUNCTION "FeedPackageAccessRules_CreateOrUpdateRule"("@Feed_Id" integer DEFAULT NULL, "@PackageAccessRule_Name" varchar DEFAULT NULL,
	"@PackageAccessRule_Configuration" xml DEFAULT NULL, INOUT "@Sequence_Number" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
	IF "@Sequence_Number" IS NULL THEN
		SELECT coalesce(max("Sequence_Number"), 0) + 1 INTO "@Sequence_Number" FROM "FeedPackageAccessRules" WHERE "Feed_Id" = "@Feed_Id";
		INSERT INTO "FeedPackageAccessRules" VALUES ("@Feed_Id", "@Sequence_Number", "@PackageAccessRule_Name", "@PackageAccessRule_Configuration"::text);
	ELSE
		UPDATE "FeedPackageAccessRules" SET "PackageAccessRule_Name" = "@PackageAccessRule_Name",
			"PackageAccessRule_Configuration" = "@PackageAccessRule_Configuration"::text
		WHERE "Feed_Id" = "@Feed_Id" AND "Sequence_Number" = "@Sequence_Number";
	END IF;
END $$;

CREATE FUNCTION "FeedPackageAccessRules_DeleteRule"("@Feed_Id" integer DEFAULT NULL, "@Sequence_Number" integer DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "FeedPackageAccessRules" WHERE "Feed_Id" = "@Feed_Id" AND "Sequence_Number" = "@Sequence_Number";
END $$;

CREATE FUNCTION "FeedAdapters_CreateOrUpdateFeedAdapter"("@Feed_Id" integer DEFAULT NULL, INOUT "@FeedAdapter_Sequence" integer DEFAULT NULL,
	"@FeedAdapter_Name" varchar DEFAULT NULL, "@FeedAdapterType_Code" varchar DEFAULT NULL, "@FeedAdapter_Configuration" text DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
	IF "@FeedAdapter_Sequence" IS NULL THEN
		SELECT coalesce(max("FeedAdapter_Sequence"), 0) + 1 INTO "@FeedAdapter_Sequence" FROM "FeedAdapters" WHERE "Feed_Id" = "@Feed_Id";
		INSERT INTO "FeedAdapters" VALUES ("@Feed_Id", "@FeedAdapter_Sequence", "@FeedAdapter_Name", "@FeedAdapterType_Code", "@FeedAdapter_Configuration");
	ELSE
		UPDATE "FeedAdapters" SET "FeedAdapter_Name" = "@FeedAdapter_Name", "FeedAdapterType_Code" = "@FeedAdapterType_Code",
			"FeedAdapter_Configuration" = "@FeedAdapter_Configuration"
		WHERE "Feed_Id" = "@Feed_Id" AND "FeedAdapter_Sequence" = "@FeedAdapter_Sequence";
	END IF;
END $$;

CREATE FUNCTION "FeedAdapters_DeleteFeedAdapter"("@Feed_Id" integer DEFAULT NULL, "@FeedAdapter_Sequence" integer DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "FeedAdapters" WHERE "Feed_Id" = "@Feed_Id" AND "FeedAdapter_Sequence" = "@FeedAdapter_Sequence";
END $$;

CREATE FUNCTION "FeedAdapters_GetFeedAdapters"("@Feed_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "FeedAdapters" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "FeedAdapters" WHERE "@Feed_Id" IS NULL OR "Feed_Id" = "@Feed_Id" ORDER BY "Feed_Id", "FeedAdapter_Sequence";
END $$;

-- Connectors

CREATE FUNCTION "Connectors_CreateOrUpdateConnector"("@FeedType_Name" varchar DEFAULT NULL, "@Connector_Name" varchar DEFAULT NULL,
	"@Connector_Url" varchar DEFAULT NULL, "@Filter_Csv" text DEFAULT NULL, "@User_Name" varchar DEFAULT NULL, "@Password_Bytes" bytea DEFAULT NULL,
	"@Timeout_Period" integer DEFAULT NULL, "@MetadataCache_Enabled_Indicator" char(1) DEFAULT NULL, "@MetadataCache_Minutes" integer DEFAULT NULL,
	"@MetadataCache_Count" integer DEFAULT NULL, INOUT "@Connector_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
	IF "@Connector_Id" IS NULL THEN
		INSERT INTO "Connectors" ("FeedType_Name", "Connector_Name", "Connector_Url", "Filter_Csv", "User_Name", "Password_Bytes",
			"Timeout_Period", "MetadataCache_Enabled_Indicator", "MetadataCache_Minutes", "MetadataCache_Count")
		VALUES ("@FeedType_Name", "@Connector_Name", "@Connector_Url", "@Filter_Csv", "@User_Name", "@Password_Bytes",
			coalesce("@Timeout_Period", 10), coalesce("@MetadataCache_Enabled_Indicator", 'N'), coalesce("@MetadataCache_Minutes", 30),
			coalesce("@MetadataCache_Count", 100))
		RETURNING "Connector_Id" INTO "@Connector_Id";
	ELSE
		UPDATE "Connectors" SET "FeedType_Name" = coalesce("@FeedType_Name", "FeedType_Name"), "Connector_Name" = coalesce("@Connector_Name", "Connector_Name"),
			"Connector_Url" = "@Connector_Url", "Filter_Csv" = "@Filter_Csv", "User_Name" = "@User_Name", "Password_Bytes" = "@Password_Bytes",
			"Timeout_Period" = coalesce("@Timeout_Period", "Timeout_Period"),
			"MetadataCache_Enabled_Indicator" = coalesce("@MetadataCache_Enabled_Indicator", "MetadataCache_Enabled_Indicator"),
			"MetadataCache_Minutes" = coalesce("@MetadataCache_Minutes", "MetadataCache_Minutes"),
			"MetadataCache_Count" = coalesce("@MetadataCache_Count", "MetadataCache_Count")
		WHERE "Connector_Id" = "@Connector_Id";
	END IF;
END $$;

CREATE FUNCTION "Connectors_DeleteConnector"("@Connector_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "Connectors" WHERE "Connector_Id" = "@Connector_Id";
END $$;

CREATE FUNCTION "Connectors_GetConnector"("@Connector_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "Connectors" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "Connectors" WHERE "Connector_Id" = "@Connector_Id";
END $$;

CREATE FUNCTION "Connectors_GetConnectors"("@Feed_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "Connectors" LANGUAGE plpgsql AS $$
BEGIN
	IF "@Feed_Id" IS NULL THEN
		RETURN QUERY SELECT * FROM "Connectors" ORDER BY "Connector_Name";
	ELSE
		RETURN QUERY SELECT c.* FROM "Connectors" c JOIN "FeedConnectors" fc ON fc."Connector_Id" = c."Connector_Id"
		WHERE fc."Feed_Id" = "@Feed_Id" ORDER BY fc."Sequence_Number";
	END IF;
END $$;

CREATE FUNCTION "Connectors_SetStatus"("@Connector_Id" integer DEFAULT NULL, "@Status_Code" char(1) DEFAULT NULL,
	"@Package_Count" bigint DEFAULT NULL, "@LastTest_Date" timestamp DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	UPDATE "Connectors" SET "Status_Code" = "@Status_Code", "Package_Count" = "@Package_Count", "LastTest_Date" = "@LastTest_Date"
	WHERE "Connector_Id" = "@Connector_Id";
END $$;

CREATE FUNCTION "Connectors_SetUpdated"("@Connector_Id" integer DEFAULT NULL, "@IndexUpdated_Date" timestamp DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	UPDATE "Connectors" SET "IndexUpdated_Date" = "@IndexUpdated_Date" WHERE "Connector_Id" = "@Connector_Id";
END $$;

CREATE FUNCTION "Connectors_GetCachedResponse"("@Connector_Id" integer DEFAULT NULL, "@Request_Hash" bytea DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS SETOF "ConnectorResponses" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY UPDATE "ConnectorResponses" SET "LastUsed_Date" = timezone('utc', now()), "Request_Count" = "Request_Count" + 1
	WHERE "Connector_Id" = "@Connector_Id" AND "Request_Hash" = "@Request_Hash"
	RETURNING *;
END $$;

CREATE FUNCTION "Connectors_GetCachedResponses"("@Connector_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
	responses refcursor;
	connectors refcursor;
BEGIN
	OPEN responses FOR SELECT "ConnectorResponse_Id", "Connector_Id", "Request_Hash", "Request_Url", "Content_Type", "Content_Length",
		"LastUsed_Date", "Populated_Date", "Request_Count"
		FROM "ConnectorResponses" WHERE "@Connector_Id" IS NULL OR "Connector_Id" = "@Connector_Id" ORDER BY "LastUsed_Date" DESC;
	RETURN NEXT responses;
	OPEN connectors FOR SELECT * FROM "Connectors" WHERE "@Connector_Id" IS NULL OR "Connector_Id" = "@Connector_Id" ORDER BY "Connector_Name";
	RETURN NEXT connectors;
END $$;

CREATE FUNCTION "Connectors_UpdateCachedResponse"("@Connector_Id" integer DEFAULT NULL, "@Request_Hash" bytea DEFAULT NULL,
	"@Request_Url" bytea DEFAULT NULL, "@Content_Type" varchar DEFAULT NULL, "@Content_Length" integer DEFAULT NULL,
	"@Content_Bytes" bytea DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO "ConnectorResponses" ("Connector_Id", "Request_Hash", "Request_Url", "Content_Type", "Content_Length", "Content_Bytes",
		"LastUsed_Date", "Populated_Date")
	VALUES ("@Connector_Id", "@Request_Hash", "@Request_Url", "@Content_Type", "@Content_Length", "@Content_Bytes",
		timezone('utc', now()), timezone('utc', now()))
	ON CONFLICT ("Connector_Id", "Request_Hash") DO UPDATE SET "Request_Url" = EXCLUDED."Request_Url", "Content_Type" = EXCLUDED."Content_Type",
		"Content_Length" = EXCLUDED."Content_Length", "Content_Bytes" = EXCLUDED."Content_Bytes", "Populated_Date" = EXCLUDED."Populated_Date";
END $$;

CREATE FUNCTION "Connectors_DeleteCachedResponse"("@ConnectorResponse_Id" integer DEFAULT NULL, "@Populated_Date" timestamp DEFAULT NULL,
	"@Request_Count" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "ConnectorResponses" WHERE "ConnectorResponse_Id" = "@ConnectorResponse_Id"
		AND ("@Populated_Date" IS NULL OR "Populated_Date" = "@Populated_Date")
		AND ("@Request_Count" IS NULL OR "Request_Count" = "@Request_Count");
END $$;

-- npm connectors and feeds

CREATE FUNCTION "NpmConnectors_CreateOrUpdatePackage"("@Connector_Id" integer DEFAULT NULL, "@Package_Name" varchar DEFAULT NULL,
	"@Package_Version" varchar DEFAULT NULL, "@Modified_Date" timestamp DEFAULT NULL, "@PackageJson_Bytes" bytea DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO "NpmConnectorPackages" VALUES ("@Connector_Id", "@Package_Name", "@Package_Version",
		coalesce("@Modified_Date", timezone('utc', now())), "@PackageJson_Bytes")
	ON CONFLICT ("Connector_Id", "Package_Name", "Package_Version") DO UPDATE SET "Modified_Date" = EXCLUDED."Modified_Date",
		"PackageJson_Bytes" = EXCLUDED."PackageJson_Bytes";
END $$;

CREATE FUNCTION "NpmConnectors_DeleteIndex"("@Connector_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "NpmConnectorPackages" WHERE "Connector_Id" = "@Connector_Id";
END $$;

CREATE FUNCTION "NpmConnectors_GetPackageCount"("@Connector_Id" integer DEFAULT NULL, INOUT "@Packages_Count" integer DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
	SELECT count(DISTINCT "Package_Name") INTO "@Packages_Count" FROM "NpmConnectorPackages" WHERE "Connector_Id" = "@Connector_Id";
END $$;

CREATE FUNCTION "NpmConnectors_GetPackages"("@Connector_Id" integer DEFAULT NULL, "@IncludeName_Csv" text DEFAULT NULL,
	"@ExcludeName_Csv" text DEFAULT NULL, "@ModifiedAfter_Date" timestamp DEFAULT NULL, "@MaxResults_Count" integer DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS SETOF "NpmConnectorPackages" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "NpmConnectorPackages"
	WHERE "Connector_Id" = "@Connector_Id"
		AND ("@IncludeName_Csv" IS NULL OR "Package_Name" = ANY (string_to_array("@IncludeName_Csv", ',')))
		AND ("@ExcludeName_Csv" IS NULL OR NOT "Package_Name" = ANY (string_to_array("@ExcludeName_Csv", ',')))
		AND ("@ModifiedAfter_Date" IS NULL OR "Modified_Date" > "@ModifiedAfter_Date")
	ORDER BY "Package_Name", "Package_Version"
	LIMIT "@MaxResults_Count";
END $$;

CREATE FUNCTION "NpmConnectors_SearchPackages"("@Connector_Id" integer DEFAULT NULL, "@SearchTerm_Text" text DEFAULT NULL,
	"@ModifiedAfter_Date" timestamp DEFAULT NULL, "@MaxResults_Count" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "NpmConnectorPackages" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "NpmConnectorPackages"
	WHERE "Connector_Id" = "@Connector_Id"
		AND ("@SearchTerm_Text" IS NULL OR "Package_Name" ILIKE '%' || "@SearchTerm_Text" || '%')
		AND ("@ModifiedAfter_Date" IS NULL OR "Modified_Date" > "@ModifiedAfter_Date")
	ORDER BY "Package_Name", "Package_Version"
	LIMIT "@MaxResults_Count";
END $$;

CREATE FUNCTION "NpmFeeds_GetConnectorPackage"("@Feed_Id" integer DEFAULT NULL, "@Package_Name" varchar DEFAULT NULL,
	"@Package_Version" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "NpmConnectorPackages" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT p.* FROM "NpmConnectorPackages" p JOIN "FeedConnectors" fc ON fc."Connector_Id" = p."Connector_Id"
	WHERE fc."Feed_Id" = "@Feed_Id" AND p."Package_Name" = "@Package_Name" AND p."Package_Version" = "@Package_Version"
	ORDER BY fc."Sequence_Number"
	LIMIT 1;
END $$;

CREATE FUNCTION "NpmFeeds_GetAllPackageVersions"("@Feed_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS TABLE ("Feed_Id" integer, "Package_Name" varchar, "Scope_Name" varchar, "Version_Text" varchar, "Published_Date" timestamp,
	"Download_Count" integer, "LastDownloaded_Date" timestamp, "PackageHash_Bytes" bytea, "PackageJson_Bytes" bytea,
	"Cached_Indicator" char(1), "Package_Size" bigint) LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT p."Feed_Id", p."Package_Name"::varchar, p."Scope_Name"::varchar, v."Version_Text"::varchar, v."Published_Date",
		v."Download_Count", v."LastDownloaded_Date", v."PackageHash_Bytes", v."PackageJson_Bytes", v."Cached_Indicator"::char(1), v."Package_Size"
	FROM "NpmPackages" p JOIN "NpmPackageVersions" v ON v."Package_Id" = p."Package_Id"
	WHERE p."Feed_Id" = "@Feed_Id"
	ORDER BY p."Scope_Name", p."Package_Name", v."Published_Date";
END $$;

CREATE FUNCTION "NpmFeeds_GetLatestPackageVersions"("@Feed_Id" integer DEFAULT NULL, "@Since_Date" timestamp DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS TABLE ("Feed_Id" integer, "Package_Name" varchar, "Scope_Name" varchar, "Download_Count" integer, "Version_Text" varchar,
	"Published_Date" timestamp, "PackageJson_Bytes" bytea, "PackageHash_Bytes" bytea, "Cached_Indicator" char(1), "Package_Size" bigint)
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT DISTINCT ON (p."Package_Id") p."Feed_Id", p."Package_Name"::varchar, p."Scope_Name"::varchar, p."Download_Count",
		v."Version_Text"::varchar, v."Published_Date", v."PackageJson_Bytes", v."PackageHash_Bytes", v."Cached_Indicator"::char(1), v."Package_Size"
	FROM "NpmPackages" p JOIN "NpmPackageVersions" v ON v."Package_Id" = p."Package_Id"
	LEFT JOIN "NpmPackageTags" t ON t."Package_Id" = p."Package_Id" AND t."Tag_Name" = 'latest'
	WHERE p."Feed_Id" = "@Feed_Id" AND ("@Since_Date" IS NULL OR v."Published_Date" >= "@Since_Date")
	ORDER BY p."Package_Id", (v."Version_Text" = t."Tag_Version") DESC NULLS LAST, v."Published_Date" DESC;
END $$;

CREATE FUNCTION "NpmFeeds_SetTagVersion"("@Feed_Id" integer DEFAULT NULL, "@Package_Name" varchar DEFAULT NULL,
	"@Scope_Name" varchar DEFAULT NULL, "@Tag_Name" varchar DEFAULT NULL, "@Tag_Version" varchar DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
	id integer;
BEGIN
	SELECT "Package_Id" INTO id FROM "NpmPackages"
	WHERE "Feed_Id" = "@Feed_Id" AND "Package_Name" = "@Package_Name" AND coalesce("Scope_Name", '') = coalesce("@Scope_Name", '');
	DELETE FROM "NpmPackageTags" WHERE "Package_Id" = id AND "Tag_Name" = "@Tag_Name";
	IF id IS NOT NULL AND "@Tag_Version" IS NOT NULL THEN
		INSERT INTO "NpmPackageTags" ("Package_Id", "Tag_Name", "Tag_Version") VALUES (id, "@Tag_Name", "@Tag_Version");
	END IF;
END $$;

-- Indexing servers

CREATE FUNCTION "IndexingServers_GetServers"(session_user_name varchar DEFAULT NULL)
RETURNS SETOF "IndexingServers" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "IndexingServers" ORDER BY "Server_Name";
END $$;

CREATE FUNCTION "IndexingServers_DeleteServer"("@Server_Name" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "IndexingServers" WHERE "Server_Name" = "@Server_Name";
END $$;

CREATE FUNCTION "IndexingServers_SetUpdated"("@Server_Name" varchar DEFAULT NULL, "@IPAddress_Text" varchar DEFAULT NULL,
	INOUT "@Primary_Indicator" char(1) DEFAULT NULL, session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO "IndexingServers" VALUES ("@Server_Name", "@IPAddress_Text", timezone('utc', now()), 'N')
	ON CONFLICT ("Server_Name") DO UPDATE SET "IPAddress_Text" = EXCLUDED."IPAddress_Text", "LastUpdated_Date" = EXCLUDED."LastUpdated_Date";
	IF "@Primary_Indicator" = 'Y' OR NOT EXISTS (SELECT FROM "IndexingServers" WHERE "Primary_Indicator" = 'Y') THEN
		UPDATE "IndexingServers" SET "Primary_Indicator" = CASE WHEN "Server_Name" = "@Server_Name" THEN 'Y' ELSE 'N' END;
	ELSIF "@Primary_Indicator" = 'N' THEN
		UPDATE "IndexingServers" SET "Primary_Indicator" = 'N' WHERE "Server_Name" = "@Server_Name";
	END IF;
	SELECT "Primary_Indicator" INTO "@Primary_Indicator" FROM "IndexingServers" WHERE "Server_Name" = "@Server_Name";
END $$;

-- Chunked uploads

CREATE FUNCTION "ChunkedUploads_StartUpload"("@Feed_Id" integer DEFAULT NULL, "@Upload_Id" varchar DEFAULT NULL,
	"@Expected_Length" bigint DEFAULT NULL, "@Started_Date" timestamp DEFAULT NULL, "@Part_Size" bigint DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO "ChunkedUploads" VALUES ("@Feed_Id", "@Upload_Id", "@Expected_Length", coalesce("@Started_Date", timezone('utc', now())), "@Part_Size");
END $$;

CREATE FUNCTION "ChunkedUploads_AddPart"("@Feed_Id" integer DEFAULT NULL, "@Upload_Id" varchar DEFAULT NULL, "@Part_Index" integer DEFAULT NULL,
	"@Part_Size" bigint DEFAULT NULL, "@Completed_Date" timestamp DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO "ChunkedUploadParts" VALUES ("@Feed_Id", "@Upload_Id", "@Part_Index", "@Part_Size", coalesce("@Completed_Date", timezone('utc', now())))
	ON CONFLICT ("Feed_Id", "Upload_Id", "Part_Index") DO UPDATE SET "Part_Size" = EXCLUDED."Part_Size", "Completed_Date" = EXCLUDED."Completed_Date";
END $$;

CREATE FUNCTION "ChunkedUploads_GetUploads"("@Feed_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
	uploads refcursor;
	parts refcursor;
BEGIN
	OPEN uploads FOR SELECT * FROM "ChunkedUploads" WHERE "@Feed_Id" IS NULL OR "Feed_Id" = "@Feed_Id" ORDER BY "Started_Date";
	RETURN NEXT uploads;
	OPEN parts FOR SELECT * FROM "ChunkedUploadParts" WHERE "@Feed_Id" IS NULL OR "Feed_Id" = "@Feed_Id" ORDER BY "Feed_Id", "Upload_Id", "Part_Index";
	RETURN NEXT parts;
END $$;

CREATE FUNCTION "ChunkedUploads_DeleteUpload"("@Feed_Id" integer DEFAULT NULL, "@Upload_Id" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "ChunkedUploads" WHERE "Feed_Id" = "@Feed_Id" AND "Upload_Id" = "@Upload_Id";
END $$;
