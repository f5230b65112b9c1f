CREATE TABLE "NuGetPackages" (
	"Feed_Id" integer NOT NULL REFERENCES "Feeds" ON DELETE CASCADE,
	"Package_Id" varchar(255) NOT NULL,
	"Version_Text" varchar(50) NOT NULL,
	"TargetFrameworks_Text" varchar(255),
	"Published_Date" timestamp NOT NULL,
	"Package_Size" bigint NOT NULL,
	"Download_Count" integer NOT NULL DEFAULT 0,
	"NuspecFile_Bytes" bytea,
	"PackageHash_Bytes" bytea,
	"Symbols_Indicator" char(1),
	"Source_Indicator" char(1),
	"Cached_Indicator" char(1) NOT NULL DEFAULT 'N',
	"Major_Number" integer NOT NULL,
	"Minor_Number" integer,
	"Patch_Number" integer,
	"Build_Number" integer,
	"Prerelease_Text" varchar(50),
	"Prerelease_Indicator" char(1) NOT NULL,
	"Listed_Indicator" char(1) NOT NULL DEFAULT 'Y',
	"LastDownloaded_Date" timestamp,
	"PackageHash_SHA1_Bytes" bytea,
	PRIMARY KEY ("Feed_Id", "Package_Id", "Version_Text")
);

CREATE TABLE "NuGetPackageSymbols" (
	"Feed_Id" integer NOT NULL REFERENCES "Feeds" ON DELETE CASCADE,
	"Symbol_Id" bytea NOT NULL,
	"SymbolFileName_Text" varchar(255) NOT NULL,
	"Symbol_Age" integer NOT NULL,
	"Package_Id" varchar(255) NOT NULL,
	"Package_Version_Text" varchar(50) NOT NULL,
	"Package_SymbolFilePath_Text" varchar(1000)
);

CREATE VIEW "NuGetPackages_Extended" AS
SELECT p."Package_Id", p."Version_Text", p."TargetFrameworks_Text", p."Published_Date", p."Package_Size",
	p."PackageHash_Bytes", p."PackageHash_SHA1_Bytes", p."Feed_Id", p."Download_Count" AS "Version_Download_Count",
	(sum(p."Download_Count") OVER w)::integer AS "Total_Download_Count",
	p."NuspecFile_Bytes", p."Symbols_Indicator", p."Source_Indicator", p."Cached_Indicator",
	f."Feed_Name", f."Feed_Description", f."FeedType_Name", p."Prerelease_Indicator", p."Listed_Indicator", p."LastDownloaded_Date",
	(CASE WHEN row_number() OVER latest = 1 THEN 'Y' ELSE 'N' END)::char(1) AS "LatestAbsoluteVersion_Indicator",
	(CASE WHEN p."Prerelease_Indicator" = 'N' AND row_number() OVER stable = 1 THEN 'Y' ELSE 'N' END)::char(1) AS "LatestStableVersion_Indicator"
FROM "NuGetPackages" p
JOIN "Feeds" f ON f."Feed_Id" = p."Feed_Id"
WINDOW w AS (PARTITION BY p."Feed_Id", lower(p."Package_Id")),
	latest AS (PARTITION BY p."Feed_Id", lower(p."Package_Id")
		ORDER BY p."Listed_Indicator" = 'Y' DESC, p."Major_Number" DESC, coalesce(p."Minor_Number", 0) DESC, coalesce(p."Patch_Number", 0) DESC,
		coalesce(p."Build_Number", 0) DESC, p."Prerelease_Text" IS NULL DESC, p."Prerelease_Text" DESC),
	stable AS (PARTITION BY p."Feed_Id", lower(p."Package_Id"), p."Prerelease_Indicator"
		ORDER BY p."Listed_Indicator" = 'Y' DESC, p."Major_Number" DESC, coalesce(p."Minor_Number", 0) DESC, coalesce(p."Patch_Number", 0) DESC,
		coalesce(p."Build_Number", 0) DESC);

CREATE VIEW "NuGetPackages_Latest" AS
SELECT "Feed_Id", "Package_Id", "Version_Text", "TargetFrameworks_Text", "Published_Date", "Package_Size", "NuspecFile_Bytes",
	"PackageHash_Bytes", "PackageHash_SHA1_Bytes", "Symbols_Indicator", "Source_Indicator", "Cached_Indicator", "Prerelease_Indicator",
	"LastDownloaded_Date", "Version_Download_Count", "Total_Download_Count"
FROM "NuGetPackages_Extended"
WHERE "LatestAbsoluteVersion_Indicator" = 'Y';

CREATE VIEW "NuGetPackages_LatestStable" AS
SELECT "Feed_Id", "Package_Id", "Version_Text", "TargetFrameworks_Text", "Published_Date", "Package_Size", "NuspecFile_Bytes",
	"PackageHash_Bytes", "PackageHash_SHA1_Bytes", "Symbols_Indicator", "Source_Indicator", "Cached_Indicator",
	"LastDownloaded_Date", "LatestAbsoluteVersion_Indicator", "Version_Download_Count", "Total_Download_Count"
FROM "NuGetPackages_Extended"
WHERE "LatestStableVersion_Indicator" = 'Y';

CREATE FUNCTION "NuGetPackages_CreateOrUpdatePackage"(
	"@Feed_Id" integer DEFAULT NULL, "@Package_Id" varchar DEFAULT NULL, "@Version_Text" varchar DEFAULT NULL,
	"@TargetFrameworks_Text" varchar DEFAULT NULL, "@Published_Date" timestamp DEFAULT NULL, "@Package_Size" bigint DEFAULT NULL,
	"@PackageHash_Bytes" bytea DEFAULT NULL, "@NuspecFile_Bytes" bytea DEFAULT NULL, "@Symbols_Indicator" char(1) DEFAULT NULL,
	"@Source_Indicator" char(1) DEFAULT NULL, "@Cached_Indicator" char(1) DEFAULT NULL, "@SymbolFiles_Xml" xml DEFAULT NULL,
	"@Listed_Indicator" char(1) DEFAULT NULL, "@Download_Count" integer DEFAULT NULL, "@PackageHash_SHA1_Bytes" bytea DEFAULT NULL,
	INOUT "@PackageHashRequired_Indicator" char(1) DEFAULT NULL, session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
DECLARE
	v text[] := regexp_match("@Version_Text", '^(\d+)(?:\.(\d+))?(?:\.(\d+))?(?:\.(\d+))?(?:-([^+]*))?');
BEGIN
	UPDATE "NuGetPackages" SET
		"TargetFrameworks_Text" = "@TargetFrameworks_Text",
		"Published_Date" = coalesce("@Published_Date", "Published_Date"),
		"Package_Size" = coalesce("@Package_Size", "Package_Size"),
		"PackageHash_Bytes" = coalesce("@PackageHash_Bytes", "PackageHash_Bytes"),
		"NuspecFile_Bytes" = coalesce("@NuspecFile_Bytes", "NuspecFile_Bytes"),
		"Symbols_Indicator" = coalesce("@Symbols_Indicator", "Symbols_Indicator"),
		"Source_Indicator" = coalesce("@Source_Indicator", "Source_Indicator"),
		"Cached_Indicator" = coalesce("@Cached_Indicator", "Cached_Indicator"),
		"Listed_Indicator" = coalesce("@Listed_Indicator", "Listed_Indicator"),
		"Download_Count" = coalesce("@Download_Count", "Download_Count"),
		"PackageHash_SHA1_Bytes" = coalesce("@PackageHash_SHA1_Bytes", "PackageHash_SHA1_Bytes")
	WHERE "Feed_Id" = "@Feed_Id" AND lower("Package_Id") = lower("@Package_Id") AND lower("Version_Text") = lower("@Version_Text");
	IF NOT FOUND THEN
		INSERT INTO "NuGetPackages" ("Feed_Id", "Package_Id", "Version_Text", "TargetFrameworks_Text", "Published_Date", "Package_Size",
			"Download_Count", "NuspecFile_Bytes", "PackageHash_Bytes", "Symbols_Indicator", "Source_Indicator", "Cached_Indicator",
			"Major_Number", "Minor_Number", "Patch_Number", "Build_Number", "Prerelease_Text", "Prerelease_Indicator",
			"Listed_Indicator", "PackageHash_SHA1_Bytes")
		VALUES ("@Feed_Id", "@Package_Id", "@Version_Text", "@TargetFrameworks_Text", coalesce("@Published_Date", timezone('utc', now())),
			coalesce("@Package_Size", 0), coalesce("@Download_Count", 0), "@NuspecFile_Bytes", "@PackageHash_Bytes", "@Symbols_Indicator",
			"@Source_Indicator", coalesce("@Cached_Indicator", 'N'), coalesce(v[1]::integer, 0), v[2]::integer, v[3]::integer, v[4]::integer,
			nullif(v[5], ''), CASE WHEN coalesce(v[5], '') = '' THEN 'N' ELSE 'Y' END, coalesce("@Listed_Indicator", 'Y'), "@PackageHash_SHA1_Bytes");
	END IF;
	IF "@SymbolFiles_Xml" IS NOT NULL THEN
		DELETE FROM "NuGetPackageSymbols"
		WHERE "Feed_Id" = "@Feed_Id" AND lower("Package_Id") = lower("@Package_Id") AND lower("Package_Version_Text") = lower("@Version_Text");
		INSERT INTO "NuGetPackageSymbols"
		SELECT "@Feed_Id", decode(x."Symbol_Id", 'hex'), x."SymbolFileName_Text", x."Symbol_Age", "@Package_Id", "@Version_Text", x."Package_SymbolFilePath_Text"
		FROM xmltable('//Symbol' PASSING "@SymbolFiles_Xml" COLUMNS
			"Symbol_Id" text PATH '@Symbol_Id', "SymbolFileName_Text" varchar PATH '@SymbolFileName_Text',
			"Symbol_Age" integer PATH '@Symbol_Age', "Package_SymbolFilePath_Text" varchar PATH '@Package_SymbolFilePath_Text') x;
	END IF;
	SELECT CASE WHEN "PackageHash_Bytes" IS NULL THEN 'Y' ELSE 'N' END INTO "@PackageHashRequired_Indicator"
	FROM "NuGetPackages"
	WHERE "Feed_Id" = "@Feed_Id" AND lower("Package_Id") = lower("@Package_Id") AND lower("Version_Text") = lower("@Version_Text");
END $$;

CREATE FUNCTION "NuGetPackages_DeletePackage"("@Feed_Id" integer DEFAULT NULL, "@Package_Id" varchar DEFAULT NULL,
	"@Version_Text" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "NuGetPackageSymbols"
	WHERE "Feed_Id" = "@Feed_Id" AND lower("Package_Id") = lower("@Package_Id")
		AND ("@Version_Text" IS NULL OR lower("Package_Version_Text") = lower("@Version_Text"));
	DELETE FROM "NuGetPackages"
	WHERE "Feed_Id" = "@Feed_Id" AND lower("Package_Id") = lower("@Package_Id")
		AND ("@Version_Text" IS NULL OR lower("Version_Text") = lower("@Version_Text"));
END $$;

CREATE FUNCTION "NuGetPackages_GetFeedSyncPackages"("@Feed_Id" integer DEFAULT NULL, "@Since_Date" timestamp DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS SETOF "NuGetPackages_Extended" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "NuGetPackages_Extended"
	WHERE "Feed_Id" = "@Feed_Id" AND ("@Since_Date" IS NULL OR "Published_Date" >= "@Since_Date")
	ORDER BY "Published_Date";
END $$;

CREATE FUNCTION "NuGetPackages_GetLatest"("@Feed_Id" integer DEFAULT NULL, "@PackageIds_Psv" varchar DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS SETOF "NuGetPackages_Latest" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "NuGetPackages_Latest"
	WHERE "Feed_Id" = "@Feed_Id" AND ("@PackageIds_Psv" IS NULL OR lower("Package_Id") = ANY (string_to_array(lower("@PackageIds_Psv"), '|')))
	ORDER BY "Package_Id";
END $$;

CREATE FUNCTION "NuGetPackages_GetLatestStable"("@Feed_Id" integer DEFAULT NULL, "@PackageIds_Psv" varchar DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS SETOF "NuGetPackages_LatestStable" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "NuGetPackages_LatestStable"
	WHERE "Feed_Id" = "@Feed_Id" AND ("@PackageIds_Psv" IS NULL OR lower("Package_Id") = ANY (string_to_array(lower("@PackageIds_Psv"), '|')))
	ORDER BY "Package_Id";
END $$;

CREATE FUNCTION "NuGetPackages_GetPackage"("@Feed_Id" integer DEFAULT NULL, "@Package_Id" varchar DEFAULT NULL,
	"@Version_Text" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
	packages refcursor;
	symbols refcursor;
BEGIN
	OPEN packages FOR SELECT * FROM "NuGetPackages_Extended"
	WHERE "Feed_Id" = "@Feed_Id" AND lower("Package_Id") = lower("@Package_Id")
		AND ("@Version_Text" IS NULL OR lower("Version_Text") = lower("@Version_Text"));
	RETURN NEXT packages;
	OPEN symbols FOR SELECT * FROM "NuGetPackageSymbols"
	WHERE "Feed_Id" = "@Feed_Id" AND lower("Package_Id") = lower("@Package_Id")
		AND ("@Version_Text" IS NULL OR lower("Package_Version_Text") = lower("@Version_Text"));
	RETURN NEXT symbols;
END $$;

CREATE FUNCTION "NuGetPackages_GetPackageCount"("@Feed_Id" integer DEFAULT NULL, "@Package_Id" varchar DEFAULT NULL,
	INOUT "@Package_Count" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
	IF "@Package_Id" IS NULL THEN
		SELECT count(DISTINCT lower("Package_Id")) INTO "@Package_Count" FROM "NuGetPackages" WHERE "Feed_Id" = "@Feed_Id";
	ELSE
		SELECT count(*) INTO "@Package_Count" FROM "NuGetPackages"
		WHERE "Feed_Id" = "@Feed_Id" AND lower("Package_Id") = lower("@Package_Id");
	END IF;
END $$;

CREATE FUNCTION "NuGetPackages_GetPackages"("@Feed_Id" integer DEFAULT NULL, "@PackageIds_Psv" varchar DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS SETOF "NuGetPackages_Extended" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "NuGetPackages_Extended"
	WHERE "Feed_Id" = "@Feed_Id" AND ("@PackageIds_Psv" IS NULL OR lower("Package_Id") = ANY (string_to_array(lower("@PackageIds_Psv"), '|')))
	ORDER BY "Package_Id", "Published_Date";
END $$;

CREATE FUNCTION "NuGetPackages_IncrementDownloadCount"("@Feed_Id" integer DEFAULT NULL, "@Package_Id" varchar DEFAULT NULL,
	"@Version_Text" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	UPDATE "NuGetPackages" SET "Download_Count" = "Download_Count" + 1, "LastDownloaded_Date" = timezone('utc', now())
	WHERE "Feed_Id" = "@Feed_Id" AND lower("Package_Id") = lower("@Package_Id") AND lower("Version_Text") = lower("@Version_Text");
END $$;

CREATE FUNCTION "NuGetPackages_PullCached"("@Feed_Id" integer DEFAULT NULL, "@Package_Id" varchar DEFAULT NULL,
	"@Version_Text" varchar DEFAULT NULL, INOUT "@Pulled_Indicator" char(1) DEFAULT NULL, session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
	UPDATE "NuGetPackages" SET "Cached_Indicator" = 'N'
	WHERE "Feed_Id" = "@Feed_Id" AND lower("Package_Id") = lower("@Package_Id") AND lower("Version_Text") = lower("@Version_Text")
		AND "Cached_Indicator" = 'Y';
	"@Pulled_Indicator" := CASE WHEN FOUND THEN 'Y' ELSE 'N' END;
END $$;

CREATE FUNCTION "NuGetPackages_SetListed"("@Feed_Id" integer DEFAULT NULL, "@Package_Id" varchar DEFAULT NULL,
	"@Version_Text" varchar DEFAULT NULL, "@Listed_Indicator" char(1) DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	UPDATE "NuGetPackages" SET "Listed_Indicator" = "@Listed_Indicator"
	WHERE "Feed_Id" = "@Feed_Id" AND lower("Package_Id") = lower("@Package_Id") AND lower("Version_Text") = lower("@Version_Text");
END $$;

CREATE FUNCTION "NuGetPackageSymbols_GetSymbols"("@Feed_Id" integer DEFAULT NULL, "@Symbol_Id" bytea DEFAULT NULL,
	"@SymbolFileName_Text" varchar DEFAULT NULL, "@Symbol_Age" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "NuGetPackageSymbols" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "NuGetPackageSymbols"
	WHERE ("@Feed_Id" IS NULL OR "Feed_Id" = "@Feed_Id")
		AND ("@Symbol_Id" IS NULL OR "Symbol_Id" = "@Symbol_Id")
		AND ("@SymbolFileName_Text" IS NULL OR lower("SymbolFileName_Text") = lower("@SymbolFileName_Text"))
		AND ("@Symbol_Age" IS NULL OR "Symbol_Age" = "@Symbol_Age");
END $$;

-- Universal packages

CREATE TABLE "ProGetPackages" (
	"ProGetPackage_Id" serial PRIMARY KEY,
	"Feed_Id" integer NOT NULL REFERENCES "Feeds" ON DELETE CASCADE,
	"Group_Name" varchar(200),
	"Package_Name" varchar(200) NOT NULL,
	"Title_Text" varchar(100),
	"Description_Text" text,
	"IconUrl_Text" varchar(100),
	"LatestVersion_Text" varchar(50),
	"Download_Count" integer NOT NULL DEFAULT 0
);

CREATE TABLE "ProGetPackageVersions" (
	"ProGetPackage_Id" integer NOT NULL REFERENCES "ProGetPackages" ON DELETE CASCADE,
	"Version_Text" varchar(50) NOT NULL,
	"PackageHash_Bytes" bytea,
	"PackageMetadata_Bytes" bytea,
	"Published_Date" timestamp NOT NULL,
	"Package_Size" bigint NOT NULL,
	"Download_Count" integer NOT NULL DEFAULT 0,
	"Cached_Indicator" char(1) NOT NULL DEFAULT 'N',
	PRIMARY KEY ("ProGetPackage_Id", "Version_Text")
);

CREATE VIEW "ProGetPackageVersions_Extended" AS
SELECT v."ProGetPackage_Id", p."Package_Name", p."Group_Name", v."Version_Text", v."PackageHash_Bytes", v."PackageMetadata_Bytes",
	v."Published_Date", v."Package_Size", v."Download_Count", v."Cached_Indicator"
FROM "ProGetPackageVersions" v
JOIN "ProGetPackages" p ON p."ProGetPackage_Id" = v."ProGetPackage_Id";

CREATE FUNCTION "ProGetPackages_CreateOrUpdatePackage"("@Feed_Id" integer DEFAULT NULL, "@Group_Name" varchar DEFAULT NULL,
	"@Package_Name" varchar DEFAULT NULL, "@Version_Text" varchar DEFAULT NULL, "@PackageMetadata_Bytes" bytea DEFAULT NULL,
	"@Published_Date" timestamp DEFAULT NULL, "@PackageHash_Bytes" bytea DEFAULT NULL, "@Cached_Indicator" char(1) DEFAULT NULL,
	"@Package_Size" bigint DEFAULT NULL, "@Title_Text" varchar DEFAULT NULL, "@Description_Text" varchar DEFAULT NULL,
	"@IconUrl_Text" varchar DEFAULT NULL, "@LatestVersion_Text" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
	id integer;
BEGIN
	SELECT "ProGetPackage_Id" INTO id FROM "ProGetPackages"
	WHERE "Feed_Id" = "@Feed_Id" AND coalesce("Group_Name", '') = coalesce("@Group_Name", '') AND "Package_Name" = "@Package_Name";
	IF id IS NULL THEN
		INSERT INTO "ProGetPackages" ("Feed_Id", "Group_Name", "Package_Name", "Title_Text", "Description_Text", "IconUrl_Text", "LatestVersion_Text")
		VALUES ("@Feed_Id", "@Group_Name", "@Package_Name", "@Title_Text", "@Description_Text", "@IconUrl_Text", coalesce("@LatestVersion_Text", "@Version_Text"))
		RETURNING "ProGetPackage_Id" INTO id;
	ELSE
		UPDATE "ProGetPackages" SET "Title_Text" = "@Title_Text", "Description_Text" = "@Description_Text", "IconUrl_Text" = "@IconUrl_Text",
			"LatestVersion_Text" = coalesce("@LatestVersion_Text", "LatestVersion_Text")
		WHERE "ProGetPackage_Id" = id;
	END IF;
	UPDATE "ProGetPackageVersions" SET "PackageMetadata_Bytes" = "@PackageMetadata_Bytes",
		"Published_Date" = coalesce("@Published_Date", "Published_Date"), "PackageHash_Bytes" = "@PackageHash_Bytes",
		"Cached_Indicator" = coalesce("@Cached_Indicator", "Cached_Indicator"), "Package_Size" = coalesce("@Package_Size", "Package_Size")
	WHERE "ProGetPackage_Id" = id AND "Version_Text" = "@Version_Text";
	IF NOT FOUND THEN
		INSERT INTO "ProGetPackageVersions" ("ProGetPackage_Id", "Version_Text", "PackageHash_Bytes", "PackageMetadata_Bytes", "Published_Date",
			"Package_Size", "Cached_Indicator")
		VALUES (id, "@Version_Text", "@PackageHash_Bytes", "@PackageMetadata_Bytes", coalesce("@Published_Date", timezone('utc', now())),
			coalesce("@Package_Size", 0), coalesce("@Cached_Indicator", 'N'));
	END IF;
END $$;

CREATE FUNCTION "ProGetPackages_DeletePackage"("@Feed_Id" integer DEFAULT NULL, "@Group_Name" varchar DEFAULT NULL,
	"@Package_Name" varchar DEFAULT NULL, "@Version_Text" varchar DEFAULT NULL, "@LatestVersion_Text" varchar DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
	id integer;
BEGIN
	SELECT "ProGetPackage_Id" INTO id FROM "ProGetPackages"
	WHERE "Feed_Id" = "@Feed_Id" AND coalesce("Group_Name", '') = coalesce("@Group_Name", '') AND "Package_Name" = "@Package_Name";
	DELETE FROM "ProGetPackageVersions" WHERE "ProGetPackage_Id" = id AND ("@Version_Text" IS NULL OR "Version_Text" = "@Version_Text");
	IF NOT EXISTS (SELECT FROM "ProGetPackageVersions" WHERE "ProGetPackage_Id" = id) THEN
		DELETE FROM "ProGetPackages" WHERE "ProGetPackage_Id" = id;
	ELSE
		UPDATE "ProGetPackages" SET "LatestVersion_Text" = coalesce("@LatestVersion_Text", "LatestVersion_Text") WHERE "ProGetPackage_Id" = id;
	END IF;
END $$;

CREATE FUNCTION "ProGetPackages_GetPackageCount"("@Feed_Id" integer DEFAULT NULL, "@IncludeVersions_Indicator" char(1) DEFAULT NULL,
	INOUT "@Package_Count" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
	IF "@IncludeVersions_Indicator" = 'Y' THEN
		SELECT count(*) INTO "@Package_Count" FROM "ProGetPackageVersions" v
		JOIN "ProGetPackages" p ON p."ProGetPackage_Id" = v."ProGetPackage_Id" WHERE p."Feed_Id" = "@Feed_Id";
	ELSE
		SELECT count(*) INTO "@Package_Count" FROM "ProGetPackages" WHERE "Feed_Id" = "@Feed_Id";
	END IF;
END $$;

CREATE FUNCTION "ProGetPackages_GetPackages"("@Feed_Id" integer DEFAULT NULL, "@Group_Name" varchar DEFAULT NULL,
	"@Package_Name" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "ProGetPackages" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "ProGetPackages"
	WHERE "Feed_Id" = "@Feed_Id" AND ("@Group_Name" IS NULL OR coalesce("Group_Name", '') = "@Group_Name")
		AND ("@Package_Name" IS NULL OR "Package_Name" = "@Package_Name")
	ORDER BY "Group_Name", "Package_Name";
END $$;

CREATE FUNCTION "ProGetPackages_GetPackageVersions"("@Feed_Id" integer DEFAULT NULL, "@Group_Name" varchar DEFAULT NULL,
	"@Package_Name" varchar DEFAULT NULL, "@Version_Text" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "ProGetPackageVersions_Extended" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT v.* FROM "ProGetPackageVersions_Extended" v
	JOIN "ProGetPackages" p ON p."ProGetPackage_Id" = v."ProGetPackage_Id"
	WHERE p."Feed_Id" = "@Feed_Id" AND coalesce(p."Group_Name", '') = coalesce("@Group_Name", '') AND p."Package_Name" = "@Package_Name"
		AND ("@Version_Text" IS NULL OR v."Version_Text" = "@Version_Text")
	ORDER BY v."Published_Date" DESC;
END $$;

CREATE FUNCTION "ProGetPackages_GetPopularPackages"("@Feed_Id" integer DEFAULT NULL, "@Max_Count" integer DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS SETOF "ProGetPackages" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "ProGetPackages" WHERE "Feed_Id" = "@Feed_Id"
	ORDER BY "Download_Count" DESC, "Package_Name" LIMIT "@Max_Count";
END $$;

CREATE FUNCTION "ProGetPackages_IncrementDownloadCount"("@Feed_Id" integer DEFAULT NULL, "@Group_Name" varchar DEFAULT NULL,
	"@Package_Name" varchar DEFAULT NULL, "@Version_Text" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
	id integer;
BEGIN
	UPDATE "ProGetPackages" SET "Download_Count" = "Download_Count" + 1
	WHERE "Feed_Id" = "@Feed_Id" AND coalesce("Group_Name", '') = coalesce("@Group_Name", '') AND "Package_Name" = "@Package_Name"
	RETURNING "ProGetPackage_Id" INTO id;
	UPDATE "ProGetPackageVersions" SET "Download_Count" = "Download_Count" + 1
	WHERE "ProGetPackage_Id" = id AND "Version_Text" = "@Version_Text";
END $$;

CREATE FUNCTION "ProGetPackages_SearchPackages"("@Feed_Id" integer DEFAULT NULL, "@Search_Term" varchar DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS SETOF "ProGetPackages" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "ProGetPackages"
	WHERE "Feed_Id" = "@Feed_Id" AND ("@Search_Term" IS NULL OR "Package_Name" ILIKE '%' || "@Search_Term" || '%'
		OR "Group_Name" ILIKE '%' || "@Search_Term" || '%' OR "Title_Text" ILIKE '%' || "@Search_Term" || '%'
		OR "Description_Text" ILIKE '%' || "@Search_Term" || '%')
	ORDER BY "Download_Count" DESC, "Package_Name";
END $$;

-- npm

CREATE TABLE "NpmPackages" (
	"Package_Id" serial PRIMARY KEY,
	"Feed_Id" integer NOT NULL REFERENCES "Feeds" ON DELETE CASCADE,
	"Package_Name" varchar(200) NOT NULL,
	"Download_Count" integer NOT NULL DEFAULT 0,
	"Scope_Name" varchar(200)
);

CREATE TABLE "NpmPackageVersions" (
	"Package_Id" integer NOT NULL REFERENCES "NpmPackages" ON DELETE CASCADE,
	"Version_Text" varchar(200) NOT NULL,
	"PackageJson_Bytes" bytea,
	"Download_Count" integer NOT NULL DEFAULT 0,
	"Published_Date" timestamp NOT NULL,
	"PackageHash_Bytes" bytea,
	"LastDownloaded_Date" timestamp,
	"Package_Size" bigint,
	"Cached_Indicator" char(1) NOT NULL DEFAULT 'N',
	PRIMARY KEY ("Package_Id", "Version_Text")
);

CREATE TABLE "NpmPackageTags" (
	"Package_Id" integer NOT NULL REFERENCES "NpmPackages" ON DELETE CASCADE,
	"Tag_Name" varchar(200) NOT NULL,
	"Tag_Version" varchar(200) NOT NULL,
	PRIMARY KEY ("Package_Id", "Tag_Name")
);

CREATE FUNCTION "NpmPackages_CreateOrUpdatePackage"("@Feed_Id" integer DEFAULT NULL, "@Package_Name" varchar DEFAULT NULL,
	"@Scope_Name" varchar DEFAULT NULL, "@Version_Text" varchar DEFAULT NULL, "@PackageJson_Bytes" bytea DEFAULT NULL,
	"@Published_Date" timestamp DEFAULT NULL, "@Tag_Name" varchar DEFAULT NULL, "@PackageHash_Bytes" bytea DEFAULT NULL,
	"@Cached_Indicator" char(1) DEFAULT NULL, "@Package_Size" bigint DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
	id integer;
BEGIN
	SELECT "Package_Id" INTO id FROM "NpmPackages"
	WHERE "Feed_Id" = "@Feed_Id" AND "Package_Name" = "@Package_Name" AND coalesce("Scope_Name", '') = coalesce("@Scope_Name", '');
	IF id IS NULL THEN
		INSERT INTO "NpmPackages" ("Feed_Id", "Package_Name", "Scope_Name") VALUES ("@Feed_Id", "@Package_Name", "@Scope_Name")
		RETURNING "Package_Id" INTO id;
	END IF;
	UPDATE "NpmPackageVersions" SET "PackageJson_Bytes" = "@PackageJson_Bytes", "Published_Date" = coalesce("@Published_Date", "Published_Date"),
		"PackageHash_Bytes" = "@PackageHash_Bytes", "Cached_Indicator" = coalesce("@Cached_Indicator", "Cached_Indicator"),
		"Package_Size" = "@Package_Size"
	WHERE "Package_Id" = id AND "Version_Text" = "@Version_Text";
	IF NOT FOUND THEN
		INSERT INTO "NpmPackageVersions" ("Package_Id", "Version_Text", "PackageJson_Bytes", "Published_Date", "PackageHash_Bytes",
			"Package_Size", "Cached_Indicator")
		VALUES (id, "@Version_Text", "@PackageJson_Bytes", coalesce("@Published_Date", timezone('utc', now())), "@PackageHash_Bytes",
			"@Package_Size", coalesce("@Cached_Indicator", 'N'));
	END IF;
	IF "@Tag_Name" IS NOT NULL THEN
		DELETE FROM "NpmPackageTags" WHERE "Package_Id" = id AND "Tag_Name" = "@Tag_Name";
		INSERT INTO "NpmPackageTags" VALUES (id, "@Tag_Name", "@Version_Text");
	END IF;
END $$;

CREATE FUNCTION "NpmPackages_DeletePackage"("@Feed_Id" integer DEFAULT NULL, "@Package_Name" varchar DEFAULT NULL,
	"@Scope_Name" varchar DEFAULT NULL, "@Version_Text" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
	id integer;
BEGIN
	SELECT "Package_Id" INTO id FROM "NpmPackages"
	WHERE "Feed_Id" = "@Feed_Id" AND "Package_Name" = "@Package_Name" AND coalesce("Scope_Name", '') = coalesce("@Scope_Name", '');
	DELETE FROM "NpmPackageTags" WHERE "Package_Id" = id AND ("@Version_Text" IS NULL OR "Tag_Version" = "@Version_Text");
	DELETE FROM "NpmPackageVersions" WHERE "Package_Id" = id AND ("@Version_Text" IS NULL OR "Version_Text" = "@Version_Text");
	IF NOT EXISTS (SELECT FROM "NpmPackageVersions" WHERE "Package_Id" = id) THEN
		DELETE FROM "NpmPackages" WHERE "Package_Id" = id;
	END IF;
END $$;

CREATE FUNCTION "NpmPackages_GetPackage"("@Feed_Id" integer DEFAULT NULL, "@Package_Name" varchar DEFAULT NULL,
	"@Scope_Name" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
	id integer;
	packages refcursor;
	versions refcursor;
	tags refcursor;
BEGIN
	SELECT "Package_Id" INTO id FROM "NpmPackages"
	WHERE "Feed_Id" = "@Feed_Id" AND "Package_Name" = "@Package_Name" AND coalesce("Scope_Name", '') = coalesce("@Scope_Name", '');
	OPEN packages FOR SELECT * FROM "NpmPackages" WHERE "Package_Id" = id;
	RETURN NEXT packages;
	OPEN versions FOR SELECT * FROM "NpmPackageVersions" WHERE "Package_Id" = id ORDER BY "Published_Date";
	RETURN NEXT versions;
	OPEN tags FOR SELECT * FROM "NpmPackageTags" WHERE "Package_Id" = id ORDER BY "Tag_Name";
	RETURN NEXT tags;
END $$;

CREATE FUNCTION "NpmPackages_IncrementDownloadCount"("@Feed_Id" integer DEFAULT NULL, "@Package_Name" varchar DEFAULT NULL,
	"@Scope_Name" varchar DEFAULT NULL, "@Version_Text" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
	id integer;
BEGIN
	UPDATE "NpmPackages" SET "Download_Count" = "Download_Count" + 1
	WHERE "Feed_Id" = "@Feed_Id" AND "Package_Name" = "@Package_Name" AND coalesce("Scope_Name", '') = coalesce("@Scope_Name", '')
	RETURNING "Package_Id" INTO id;
	UPDATE "NpmPackageVersions" SET "Download_Count" = "Download_Count" + 1, "LastDownloaded_Date" = timezone('utc', now())
	WHERE "Package_Id" = id AND "Version_Text" = "@Version_Text";
END $$;

-- Maven

CREATE TABLE "MavenArtifacts" (
	"MavenArtifact_Id" serial PRIMARY KEY,
	"Feed_Id" integer NOT NULL REFERENCES "Feeds" ON DELETE CASCADE,
	"GroupId_Text" varchar(200) NOT NULL,
	"ArtifactId_Text" varchar(100) NOT NULL,
	"Name_Text" varchar(50),
	"Description_Text" bytea,
	"ReleaseVersion_Text" varchar(50),
	"LatestVersion_Text" varchar(50)
);

CREATE TABLE "MavenArtifactFiles" (
	"MavenArtifact_Id" integer NOT NULL REFERENCES "MavenArtifacts" ON DELETE CASCADE,
	"Version_Text" varchar(50) NOT NULL,
	"File_Type" varchar(50) NOT NULL,
	"File_SHA1_Bytes" bytea,
	"File_MD5_Bytes" bytea,
	"File_Size" bigint NOT NULL,
	"Updated_Date" timestamp NOT NULL,
	"Cached_Indicator" char(1) NOT NULL DEFAULT 'N',
	"Download_Count" integer NOT NULL DEFAULT 0,
	"LastDownloaded_Date" timestamp,
	"FileName_Text" varchar(100)
);

CREATE VIEW "MavenArtifactFiles_Extended" AS
SELECT a."Feed_Id", a."GroupId_Text", a."ArtifactId_Text", f."Version_Text", f."File_Type", f."FileName_Text", f."File_SHA1_Bytes",
	f."File_MD5_Bytes", f."File_Size", f."Updated_Date", f."Cached_Indicator", f."Download_Count", f."LastDownloaded_Date"
FROM "MavenArtifactFiles" f
JOIN "MavenArtifacts" a ON a."MavenArtifact_Id" = f."MavenArtifact_Id";

CREATE VIEW "MavenArtifacts_Extended" AS
SELECT a."Feed_Id", a."GroupId_Text", a."ArtifactId_Text", a."Name_Text", a."Description_Text", a."ReleaseVersion_Text",
	a."LatestVersion_Text", max(f."Updated_Date") AS "Updated_Date", sum(f."Download_Count")::integer AS "Download_Count"
FROM "MavenArtifacts" a
LEFT JOIN "MavenArtifactFiles" f ON f."MavenArtifact_Id" = a."MavenArtifact_Id"
GROUP BY a."MavenArtifact_Id";

CREATE FUNCTION "MavenArtifacts_CreateOrUpdateArtifact"("@Feed_Id" integer DEFAULT NULL, "@GroupId_Text" varchar DEFAULT NULL,
	"@ArtifactId_Text" varchar DEFAULT NULL, "@Version_Text" varchar DEFAULT NULL, "@File_Type" varchar DEFAULT NULL,
	"@FileName_Text" varchar DEFAULT NULL, "@File_SHA1_Bytes" bytea DEFAULT NULL, "@File_MD5_Bytes" bytea DEFAULT NULL,
	"@File_Size" bigint DEFAULT NULL, "@Updated_Date" timestamp DEFAULT NULL, "@Cached_Indicator" char(1) DEFAULT NULL,
	"@Name_Text" varchar DEFAULT NULL, "@Description_Text" bytea DEFAULT NULL, "@LatestVersion_Text" varchar DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
	id integer;
BEGIN
	SELECT "MavenArtifact_Id" INTO id FROM "MavenArtifacts"
	WHERE "Feed_Id" = "@Feed_Id" AND "GroupId_Text" = "@GroupId_Text" AND "ArtifactId_Text" = "@ArtifactId_Text";
	IF id IS NULL THEN
		INSERT INTO "MavenArtifacts" ("Feed_Id", "GroupId_Text", "ArtifactId_Text", "Name_Text", "Description_Text", "LatestVersion_Text")
		VALUES ("@Feed_Id", "@GroupId_Text", "@ArtifactId_Text", "@Name_Text", "@Description_Text", coalesce("@LatestVersion_Text", "@Version_Text"))
		RETURNING "MavenArtifact_Id" INTO id;
	ELSE
		UPDATE "MavenArtifacts" SET "Name_Text" = coalesce("@Name_Text", "Name_Text"), "Description_Text" = coalesce("@Description_Text", "Description_Text"),
			"LatestVersion_Text" = coalesce("@LatestVersion_Text", "LatestVersion_Text")
		WHERE "MavenArtifact_Id" = id;
	END IF;
	IF "@Version_Text" IS NOT NULL AND "@File_Type" IS NOT NULL THEN
		UPDATE "MavenArtifactFiles" SET "File_SHA1_Bytes" = "@File_SHA1_Bytes", "File_MD5_Bytes" = "@File_MD5_Bytes",
			"File_Size" = coalesce("@File_Size", "File_Size"), "Updated_Date" = coalesce("@Updated_Date", timezone('utc', now())),
			"Cached_Indicator" = coalesce("@Cached_Indicator", "Cached_Indicator")
		WHERE "MavenArtifact_Id" = id AND "Version_Text" = "@Version_Text" AND "File_Type" = "@File_Type"
			AND "FileName_Text" IS NOT DISTINCT FROM "@FileName_Text";
		IF NOT FOUND THEN
			INSERT INTO "MavenArtifactFiles" ("MavenArtifact_Id", "Version_Text", "File_Type", "File_SHA1_Bytes", "File_MD5_Bytes", "File_Size",
				"Updated_Date", "Cached_Indicator", "FileName_Text")
			VALUES (id, "@Version_Text", "@File_Type", "@File_SHA1_Bytes", "@File_MD5_Bytes", coalesce("@File_Size", 0),
				coalesce("@Updated_Date", timezone('utc', now())), coalesce("@Cached_Indicator", 'N'), "@FileName_Text");
		END IF;
	END IF;
END $$;

CREATE FUNCTION "MavenArtifacts_DeleteArtifact"("@Feed_Id" integer DEFAULT NULL, "@GroupId_Text" varchar DEFAULT NULL,
	"@ArtifactId_Text" varchar DEFAULT NULL, "@Version_Text" varchar DEFAULT NULL, "@File_Type" varchar DEFAULT NULL,
	"@LatestVersion_Text" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
	id integer;
BEGIN
	SELECT "MavenArtifact_Id" INTO id FROM "MavenArtifacts"
	WHERE "Feed_Id" = "@Feed_Id" AND "GroupId_Text" = "@GroupId_Text" AND "ArtifactId_Text" = "@ArtifactId_Text";
	DELETE FROM "MavenArtifactFiles" WHERE "MavenArtifact_Id" = id
		AND ("@Version_Text" IS NULL OR "Version_Text" = "@Version_Text") AND ("@File_Type" IS NULL OR "File_Type" = "@File_Type");
	IF NOT EXISTS (SELECT FROM "MavenArtifactFiles" WHERE "MavenArtifact_Id" = id) THEN
		DELETE FROM "MavenArtifacts" WHERE "MavenArtifact_Id" = id;
	ELSE
		UPDATE "MavenArtifacts" SET "LatestVersion_Text" = coalesce("@LatestVersion_Text", "LatestVersion_Text") WHERE "MavenArtifact_Id" = id;
	END IF;
END $$;

CREATE FUNCTION "MavenArtifacts_GetArtifactFiles"("@Feed_Id" integer DEFAULT NULL, "@GroupId_Text" varchar DEFAULT NULL,
	"@ArtifactId_Text" varchar DEFAULT NULL, "@Version_Text" varchar DEFAULT NULL, "@File_Type" varchar DEFAULT NULL,
	"@FileName_Text" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "MavenArtifactFiles_Extended" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "MavenArtifactFiles_Extended"
	WHERE "Feed_Id" = "@Feed_Id" AND "GroupId_Text" = "@GroupId_Text" AND "ArtifactId_Text" = "@ArtifactId_Text"
		AND ("@Version_Text" IS NULL OR "Version_Text" = "@Version_Text") AND ("@File_Type" IS NULL OR "File_Type" = "@File_Type")
		AND ("@FileName_Text" IS NULL OR "FileName_Text" = "@FileName_Text")
	ORDER BY "Version_Text", "File_Type", "FileName_Text";
END $$;

CREATE FUNCTION "MavenArtifacts_GetArtifacts"("@Feed_Id" integer DEFAULT NULL, "@GroupId_Text" varchar DEFAULT NULL,
	"@ArtifactId_Text" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "MavenArtifacts_Extended" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "MavenArtifacts_Extended"
	WHERE "Feed_Id" = "@Feed_Id" AND ("@GroupId_Text" IS NULL OR "GroupId_Text" = "@GroupId_Text")
		AND ("@ArtifactId_Text" IS NULL OR "ArtifactId_Text" = "@ArtifactId_Text")
	ORDER BY "GroupId_Text", "ArtifactId_Text";
END $$;

CREATE FUNCTION "MavenArtifacts_GetArtifactVersions"("@Feed_Id" integer DEFAULT NULL, "@GroupId_Text" varchar DEFAULT NULL,
	"@ArtifactId_Text" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS TABLE ("Version_Text" varchar) LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT DISTINCT f."Version_Text" FROM "MavenArtifactFiles_Extended" f
	WHERE f."Feed_Id" = "@Feed_Id" AND f."GroupId_Text" = "@GroupId_Text" AND f."ArtifactId_Text" = "@ArtifactId_Text"
	ORDER BY f."Version_Text";
END $$;

CREATE FUNCTION "MavenArtifacts_IncrementDownloadCount"("@Feed_Id" integer DEFAULT NULL, "@GroupId_Text" varchar DEFAULT NULL,
	"@ArtifactId_Text" varchar DEFAULT NULL, "@Version_Text" varchar DEFAULT NULL, "@File_Type" varchar DEFAULT NULL,
	"@FileName_Text" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	UPDATE "MavenArtifactFiles" f SET "Download_Count" = f."Download_Count" + 1, "LastDownloaded_Date" = timezone('utc', now())
	FROM "MavenArtifacts" a
	WHERE a."MavenArtifact_Id" = f."MavenArtifact_Id" AND a."Feed_Id" = "@Feed_Id" AND a."GroupId_Text" = "@GroupId_Text"
		AND a."ArtifactId_Text" = "@ArtifactId_Text" AND f."Version_Text" = "@Version_Text" AND f."File_Type" = "@File_Type"
		AND ("@FileName_Text" IS NULL OR f."FileName_Text" = "@FileName_Text");
END $$;

CREATE FUNCTION "MavenArtifacts_SetReleaseVersion"("@Feed_Id" integer DEFAULT NULL, "@GroupId_Text" varchar DEFAULT NULL,
	"@ArtifactId_Text" varchar DEFAULT NULL, "@ReleaseVersion_Text" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	UPDATE "MavenArtifacts" SET "ReleaseVersion_Text" = "@ReleaseVersion_Text"
	WHERE "Feed_Id" = "@Feed_Id" AND "GroupId_Text" = "@GroupId_Text" AND "ArtifactId_Text" = "@ArtifactId_Text";
END $$;

-- RubyGems

CREATE TABLE "RubyGems" (
	"Gem_Id" serial PRIMARY KEY,
	"Feed_Id" integer NOT NULL REFERENCES "Feeds" ON DELETE CASCADE,
	"Gem_Name" varchar(200) NOT NULL,
	"LatestVersion_Text" varchar(50),
	"Summary_Text" varchar(200),
	"Project_Url" varchar(1000),
	"Homepage_Url" varchar(1000),
	"Wiki_Url" varchar(1000),
	"Documentation_Url" varchar(1000),
	"MailingList_Url" varchar(1000),
	"SourceCode_Url" varchar(1000),
	"BugTracker_Url" varchar(1000)
);

CREATE TABLE "RubyGemVersions" (
	"Gem_Id" integer NOT NULL REFERENCES "RubyGems" ON DELETE CASCADE,
	"Version_Text" varchar(50) NOT NULL,
	"Platform_Text" varchar(50) NOT NULL,
	"Download_Count" integer NOT NULL DEFAULT 0,
	"Metadata_Bytes" bytea,
	"Gem_Size" bigint NOT NULL,
	"Published_Date" timestamp NOT NULL,
	"LastDownloaded_Date" timestamp,
	"Cached_Indicator" char(1) NOT NULL DEFAULT 'N',
	"GemHash_Bytes" bytea,
	"Active_Indicator" char(1) NOT NULL DEFAULT 'Y',
	PRIMARY KEY ("Gem_Id", "Version_Text", "Platform_Text")
);

CREATE VIEW "RubyGemVersions_Extended" AS
SELECT v."Gem_Id", g."Gem_Name", v."Version_Text", v."Platform_Text", v."Metadata_Bytes", v."Published_Date", v."Gem_Size",
	v."Download_Count", v."Cached_Indicator", v."LastDownloaded_Date", v."GemHash_Bytes", v."Active_Indicator", g."Summary_Text"
FROM "RubyGemVersions" v
JOIN "RubyGems" g ON g."Gem_Id" = v."Gem_Id";

CREATE VIEW "RubyGems_Extended" AS
SELECT g."Gem_Id", g."Feed_Id", g."Gem_Name", g."LatestVersion_Text", l."Platform_Text", g."Summary_Text",
	(SELECT sum(v."Download_Count") FROM "RubyGemVersions" v WHERE v."Gem_Id" = g."Gem_Id")::integer AS "Download_Count",
	g."Project_Url", g."Homepage_Url", g."Wiki_Url", g."Documentation_Url", g."MailingList_Url", g."SourceCode_Url", g."BugTracker_Url",
	l."Download_Count" AS "Latest_Download_Count", l."Published_Date" AS "Latest_Published_Date", l."Cached_Indicator" AS "Latest_Cached_Indicator",
	l."GemHash_Bytes" AS "Latest_GemHash_Bytes", l."Metadata_Bytes" AS "Latest_Metadata_Bytes"
FROM "RubyGems" g
JOIN LATERAL (SELECT * FROM "RubyGemVersions" v WHERE v."Gem_Id" = g."Gem_Id" AND v."Version_Text" = g."LatestVersion_Text"
	ORDER BY v."Platform_Text" = 'ruby' DESC, v."Platform_Text" LIMIT 1) l ON true;

CREATE FUNCTION "RubyGems_CreateOrUpdateGem"("@Feed_Id" integer DEFAULT NULL, "@Gem_Name" varchar DEFAULT NULL,
	"@Version_Text" varchar DEFAULT NULL, "@Platform_Text" varchar DEFAULT NULL, "@Metadata_Bytes" bytea DEFAULT NULL,
	"@Gem_Size" bigint DEFAULT NULL, "@Summary_Text" varchar DEFAULT NULL, "@Published_Date" timestamp DEFAULT NULL,
	"@Cached_Indicator" char(1) DEFAULT NULL, "@LatestVersion_Text" varchar DEFAULT NULL, "@GemHash_Bytes" bytea DEFAULT NULL,
	"@Active_Indicator" char(1) DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
	id integer;
BEGIN
	SELECT "Gem_Id" INTO id FROM "RubyGems" WHERE "Feed_Id" = "@Feed_Id" AND "Gem_Name" = "@Gem_Name";
	IF id IS NULL THEN
		INSERT INTO "RubyGems" ("Feed_Id", "Gem_Name", "LatestVersion_Text", "Summary_Text")
		VALUES ("@Feed_Id", "@Gem_Name", coalesce("@LatestVersion_Text", "@Version_Text"), "@Summary_Text")
		RETURNING "Gem_Id" INTO id;
	ELSE
		UPDATE "RubyGems" SET "LatestVersion_Text" = coalesce("@LatestVersion_Text", "LatestVersion_Text"),
			"Summary_Text" = coalesce("@Summary_Text", "Summary_Text")
		WHERE "Gem_Id" = id;
	END IF;
	UPDATE "RubyGemVersions" SET "Metadata_Bytes" = coalesce("@Metadata_Bytes", "Metadata_Bytes"), "Gem_Size" = coalesce("@Gem_Size", "Gem_Size"),
		"Published_Date" = coalesce("@Published_Date", "Published_Date"), "Cached_Indicator" = coalesce("@Cached_Indicator", "Cached_Indicator"),
		"GemHash_Bytes" = coalesce("@GemHash_Bytes", "GemHash_Bytes"), "Active_Indicator" = coalesce("@Active_Indicator", "Active_Indicator")
	WHERE "Gem_Id" = id AND "Version_Text" = "@Version_Text" AND "Platform_Text" = coalesce("@Platform_Text", 'ruby');
	IF NOT FOUND THEN
		INSERT INTO "RubyGemVersions" ("Gem_Id", "Version_Text", "Platform_Text", "Metadata_Bytes", "Gem_Size", "Published_Date",
			"Cached_Indicator", "GemHash_Bytes", "Active_Indicator")
		VALUES (id, "@Version_Text", coalesce("@Platform_Text", 'ruby'), "@Metadata_Bytes", coalesce("@Gem_Size", 0),
			coalesce("@Published_Date", timezone('utc', now())), coalesce("@Cached_Indicator", 'N'), "@GemHash_Bytes", coalesce("@Active_Indicator", 'Y'));
	END IF;
END $$;

CREATE FUNCTION "RubyGems_DeleteGem"("@Feed_Id" integer DEFAULT NULL, "@Gem_Name" varchar DEFAULT NULL,
	"@Version_Text" varchar DEFAULT NULL, "@Platform_Text" varchar DEFAULT NULL, "@LatestVersion_Text" varchar DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
	id integer;
BEGIN
	SELECT "Gem_Id" INTO id FROM "RubyGems" WHERE "Feed_Id" = "@Feed_Id" AND "Gem_Name" = "@Gem_Name";
	DELETE FROM "RubyGemVersions" WHERE "Gem_Id" = id AND ("@Version_Text" IS NULL OR "Version_Text" = "@Version_Text")
		AND ("@Platform_Text" IS NULL OR "Platform_Text" = "@Platform_Text");
	IF NOT EXISTS (SELECT FROM "RubyGemVersions" WHERE "Gem_Id" = id) THEN
		DELETE FROM "RubyGems" WHERE "Gem_Id" = id;
	ELSE
		UPDATE "RubyGems" SET "LatestVersion_Text" = coalesce("@LatestVersion_Text", "LatestVersion_Text") WHERE "Gem_Id" = id;
	END IF;
END $$;

CREATE FUNCTION "RubyGems_GetGem"("@Feed_Id" integer DEFAULT NULL, "@Gem_Name" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
	gems refcursor;
	versions refcursor;
BEGIN
	OPEN gems FOR SELECT * FROM "RubyGems_Extended" WHERE "Feed_Id" = "@Feed_Id" AND "Gem_Name" = "@Gem_Name";
	RETURN NEXT gems;
	OPEN versions FOR SELECT v.* FROM "RubyGemVersions_Extended" v JOIN "RubyGems" g ON g."Gem_Id" = v."Gem_Id"
		WHERE g."Feed_Id" = "@Feed_Id" AND g."Gem_Name" = "@Gem_Name" ORDER BY v."Published_Date" DESC;
	RETURN NEXT versions;
END $$;

CREATE FUNCTION "RubyGems_GetGemVersions"("@Feed_Id" integer DEFAULT NULL, "@Gem_Name" varchar DEFAULT NULL,
	"@Version_Text" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "RubyGemVersions_Extended" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT v.* FROM "RubyGemVersions_Extended" v JOIN "RubyGems" g ON g."Gem_Id" = v."Gem_Id"
	WHERE g."Feed_Id" = "@Feed_Id" AND ("@Gem_Name" IS NULL OR g."Gem_Name" = "@Gem_Name")
		AND ("@Version_Text" IS NULL OR v."Version_Text" = "@Version_Text")
	ORDER BY v."Gem_Name", v."Published_Date" DESC;
END $$;

CREATE FUNCTION "RubyGems_GetLatestGemVersions"("@Feed_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "RubyGems_Extended" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "RubyGems_Extended" WHERE "Feed_Id" = "@Feed_Id" ORDER BY "Gem_Name";
END $$;

CREATE FUNCTION "RubyGems_GetPopularGems"("@Feed_Id" integer DEFAULT NULL, "@Max_Count" integer DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS SETOF "RubyGems_Extended" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "RubyGems_Extended" WHERE "Feed_Id" = "@Feed_Id"
	ORDER BY "Download_Count" DESC, "Gem_Name" LIMIT "@Max_Count";
END $$;

CREATE FUNCTION "RubyGems_IncrementDownloadCount"("@Feed_Id" integer DEFAULT NULL, "@Gem_Name" varchar DEFAULT NULL,
	"@Version_Text" varchar DEFAULT NULL, "@Platform_Text" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	UPDATE "RubyGemVersions" v SET "Download_Count" = v."Download_Count" + 1, "LastDownloaded_Date" = timezone('utc', now())
	FROM "RubyGems" g
	WHERE g."Gem_Id" = v."Gem_Id" AND g."Feed_Id" = "@Feed_Id" AND g."Gem_Name" = "@Gem_Name" AND v."Version_Text" = "@Version_Text"
		AND v."Platform_Text" = coalesce("@Platform_Text", 'ruby');
END $$;

CREATE FUNCTION "RubyGems_SearchGems"("@Feed_Id" integer DEFAULT NULL, "@SearchTerm_Text" varchar DEFAULT NULL,
	"@Max_Count" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "RubyGems_Extended" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "RubyGems_Extended"
	WHERE "Feed_Id" = "@Feed_Id" AND ("@SearchTerm_Text" IS NULL OR "Gem_Name" ILIKE '%' || "@SearchTerm_Text" || '%'
		OR "Summary_Text" ILIKE '%' || "@SearchTerm_Text" || '%')
	ORDER BY "Gem_Name" LIMIT "@Max_Count";
END $$;

CREATE FUNCTION "RubyGems_UpdateExtendedData"("@Feed_Id" integer DEFAULT NULL, "@Gem_Name" varchar DEFAULT NULL,
	"@Project_Url" varchar DEFAULT NULL, "@Homepage_Url" varchar DEFAULT NULL, "@Wiki_Url" varchar DEFAULT NULL,
	"@Documentation_Url" varchar DEFAULT NULL, "@MailingList_Url" varchar DEFAULT NULL, "@SourceCode_Url" varchar DEFAULT NULL,
	"@BugTracker_Url" varchar DEFAULT NULL, "@Overwrite_Indicator" char(1) DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	IF "@Overwrite_Indicator" = 'Y' THEN
		UPDATE "RubyGems" SET "Project_Url" = "@Project_Url", "Homepage_Url" = "@Homepage_Url", "Wiki_Url" = "@Wiki_Url",
			"Documentation_Url" = "@Documentation_Url", "MailingList_Url" = "@MailingList_Url", "SourceCode_Url" = "@SourceCode_Url",
			"BugTracker_Url" = "@BugTracker_Url"
		WHERE "Feed_Id" = "@Feed_Id" AND "Gem_Name" = "@Gem_Name";
	ELSE
		UPDATE "RubyGems" SET "Project_Url" = coalesce("Project_Url", "@Project_Url"), "Homepage_Url" = coalesce("Homepage_Url", "@Homepage_Url"),
			"Wiki_Url" = coalesce("Wiki_Url", "@Wiki_Url"), "Documentation_Url" = coalesce("Documentation_Url", "@Documentation_Url"),
			"MailingList_Url" = coalesce("MailingList_Url", "@MailingList_Url"), "SourceCode_Url" = coalesce("SourceCode_Url", "@SourceCode_Url"),
			"BugTracker_Url" = coalesce("BugTracker_Url", "@BugTracker_Url")
		WHERE "Feed_Id" = "@Feed_Id" AND "Gem_Name" = "@Gem_Name";
	END IF;
END $$;

-- VSIX

CREATE TABLE "VsixPackages" (
	"Feed_Id" integer NOT NULL REFERENCES "Feeds" ON DELETE CASCADE,
	"Package_Id" varchar(100) NOT NULL,
	"Major_Number" integer NOT NULL,
	"Minor_Number" integer NOT NULL,
	"Build_Number" integer NOT NULL,
	"Revision_Number" integer NOT NULL,
	"Tags_Csv" varchar(100),
	"DisplayName_Text" varchar(100),
	"Icon_Path" varchar(100),
	"PreviewImage_Path" varchar(100),
	"Author_Text" varchar(100),
	"Description_Text" varchar(1000),
	"Manifest_Bytes" bytea,
	"Download_Count" integer NOT NULL DEFAULT 0,
	"Published_Date" timestamp NOT NULL,
	"Cached_Indicator" char(1) NOT NULL DEFAULT 'N',
	"LastDownloaded_Date" timestamp,
	"PackageHash_Bytes" bytea,
	"Package_Size" bigint NOT NULL,
	PRIMARY KEY ("Feed_Id", "Package_Id", "Major_Number", "Minor_Number", "Build_Number", "Revision_Number")
);

CREATE VIEW "VsixPackages_Latest" AS
SELECT "Feed_Id", "Package_Id", "Major_Number", "Minor_Number", "Build_Number", "Revision_Number", "Tags_Csv", "DisplayName_Text",
	"Icon_Path", "PreviewImage_Path", "Author_Text", "Description_Text", "Manifest_Bytes", "Download_Count", "Published_Date",
	"Cached_Indicator", "LastDownloaded_Date", "PackageHash_Bytes", "Package_Size", "Version_Download_Count", "Total_Download_Count"
FROM (SELECT p.*, p."Download_Count" AS "Version_Download_Count",
		(sum(p."Download_Count") OVER (PARTITION BY p."Feed_Id", lower(p."Package_Id")))::integer AS "Total_Download_Count",
		row_number() OVER (PARTITION BY p."Feed_Id", lower(p."Package_Id")
			ORDER BY p."Major_Number" DESC, p."Minor_Number" DESC, p."Build_Number" DESC, p."Revision_Number" DESC) AS n
	FROM "VsixPackages" p) x
WHERE n = 1;

CREATE FUNCTION "VsixPackages_CreateOrUpdatePackage"("@Feed_Id" integer DEFAULT NULL, "@Package_Id" varchar DEFAULT NULL,
	"@Major_Number" integer DEFAULT NULL, "@Minor_Number" integer DEFAULT NULL, "@Build_Number" integer DEFAULT NULL,
	"@Revision_Number" integer DEFAULT NULL, "@Tags_Csv" varchar DEFAULT NULL, "@DisplayName_Text" varchar DEFAULT NULL,
	"@Icon_Path" varchar DEFAULT NULL, "@PreviewImage_Path" varchar DEFAULT NULL, "@Author_Text" varchar DEFAULT NULL,
	"@Description_Text" varchar DEFAULT NULL, "@Manifest_Bytes" bytea DEFAULT NULL, "@Published_Date" timestamp DEFAULT NULL,
	"@Cached_Indicator" char(1) DEFAULT NULL, "@PackageHash_Bytes" bytea DEFAULT NULL, "@Package_Size" bigint DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	UPDATE "VsixPackages" SET "Tags_Csv" = "@Tags_Csv", "DisplayName_Text" = "@DisplayName_Text", "Icon_Path" = "@Icon_Path",
		"PreviewImage_Path" = "@PreviewImage_Path", "Author_Text" = "@Author_Text", "Description_Text" = "@Description_Text",
		"Manifest_Bytes" = "@Manifest_Bytes", "Published_Date" = coalesce("@Published_Date", "Published_Date"),
		"Cached_Indicator" = coalesce("@Cached_Indicator", "Cached_Indicator"), "PackageHash_Bytes" = "@PackageHash_Bytes",
		"Package_Size" = coalesce("@Package_Size", "Package_Size")
	WHERE "Feed_Id" = "@Feed_Id" AND "Package_Id" = "@Package_Id" AND "Major_Number" = "@Major_Number" AND "Minor_Number" = "@Minor_Number"
		AND "Build_Number" = "@Build_Number" AND "Revision_Number" = "@Revision_Number";
	IF NOT FOUND THEN
		INSERT INTO "VsixPackages" ("Feed_Id", "Package_Id", "Major_Number", "Minor_Number", "Build_Number", "Revision_Number", "Tags_Csv",
			"DisplayName_Text", "Icon_Path", "PreviewImage_Path", "Author_Text", "Description_Text", "Manifest_Bytes", "Published_Date",
			"Cached_Indicator", "PackageHash_Bytes", "Package_Size")
		VALUES ("@Feed_Id", "@Package_Id", "@Major_Number", "@Minor_Number", "@Build_Number", "@Revision_Number", "@Tags_Csv",
			"@DisplayName_Text", "@Icon_Path", "@PreviewImage_Path", "@Author_Text", "@Description_Text", "@Manifest_Bytes",
			coalesce("@Published_Date", timezone('utc', now())), coalesce("@Cached_Indicator", 'N'), "@PackageHash_Bytes", coalesce("@Package_Size", 0));
	END IF;
END $$;

CREATE FUNCTION "VsixPackages_DeletePackage"("@Feed_Id" integer DEFAULT NULL, "@Package_Id" varchar DEFAULT NULL,
	"@Major_Number" integer DEFAULT NULL, "@Minor_Number" integer DEFAULT NULL, "@Build_Number" integer DEFAULT NULL,
	"@Revision_Number" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "VsixPackages"
	WHERE "Feed_Id" = "@Feed_Id" AND "Package_Id" = "@Package_Id" AND ("@Major_Number" IS NULL OR "Major_Number" = "@Major_Number")
		AND ("@Minor_Number" IS NULL OR "Minor_Number" = "@Minor_Number") AND ("@Build_Number" IS NULL OR "Build_Number" = "@Build_Number")
		AND ("@Revision_Number" IS NULL OR "Revision_Number" = "@Revision_Number");
END $$;

CREATE FUNCTION "VsixPackages_GetLatest"("@Feed_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "VsixPackages_Latest" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "VsixPackages_Latest" WHERE "Feed_Id" = "@Feed_Id" ORDER BY "DisplayName_Text", "Package_Id";
END $$;

CREATE FUNCTION "VsixPackages_GetPackages"("@Feed_Id" integer DEFAULT NULL, "@Package_Id" varchar DEFAULT NULL,
	"@Major_Number" integer DEFAULT NULL, "@Minor_Number" integer DEFAULT NULL, "@Build_Number" integer DEFAULT NULL,
	"@Revision_Number" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "VsixPackages" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "VsixPackages"
	WHERE "Feed_Id" = "@Feed_Id" AND ("@Package_Id" IS NULL OR "Package_Id" = "@Package_Id")
		AND ("@Major_Number" IS NULL OR "Major_Number" = "@Major_Number") AND ("@Minor_Number" IS NULL OR "Minor_Number" = "@Minor_Number")
		AND ("@Build_Number" IS NULL OR "Build_Number" = "@Build_Number") AND ("@Revision_Number" IS NULL OR "Revision_Number" = "@Revision_Number")
	ORDER BY "Package_Id", "Major_Number" DESC, "Minor_Number" DESC, "Build_Number" DESC, "Revision_Number" DESC;
END $$;

CREATE FUNCTION "VsixPackages_SearchPackages"("@Feed_Id" integer DEFAULT NULL, "@Search_Term" varchar DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS SETOF "VsixPackages_Latest" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "VsixPackages_Latest"
	WHERE "Feed_Id" = "@Feed_Id" AND ("@Search_Term" IS NULL OR "Package_Id" ILIKE '%' || "@Search_Term" || '%'
		OR "DisplayName_Text" ILIKE '%' || "@Search_Term" || '%' OR "Description_Text" ILIKE '%' || "@Search_Term" || '%'
		OR "Tags_Csv" ILIKE '%' || "@Search_Term" || '%')
	ORDER BY "DisplayName_Text", "Package_Id";
END $$;

-- Bower

CREATE TABLE "BowerPackages" (
	"Feed_Id" integer NOT NULL REFERENCES "Feeds" ON DELETE CASCADE,
	"Package_Name" varchar(200) NOT NULL,
	"Repository_Url" varchar(500) NOT NULL,
	"Hit_Count" integer NOT NULL DEFAULT 0,
	"LastRequested_Date" timestamp,
	PRIMARY KEY ("Feed_Id", "Package_Name")
);

CREATE FUNCTION "BowerPackages_CreateOrUpdatePackage"("@Feed_Id" integer DEFAULT NULL, "@Package_Name" varchar DEFAULT NULL,
	"@Repository_Url" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	UPDATE "BowerPackages" SET "Repository_Url" = "@Repository_Url" WHERE "Feed_Id" = "@Feed_Id" AND "Package_Name" = "@Package_Name";
	IF NOT FOUND THEN
		INSERT INTO "BowerPackages" ("Feed_Id", "Package_Name", "Repository_Url") VALUES ("@Feed_Id", "@Package_Name", "@Repository_Url");
	END IF;
END $$;

CREATE FUNCTION "BowerPackages_DeletePackage"("@Feed_Id" integer DEFAULT NULL, "@Package_Name" varchar DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "BowerPackages" WHERE "Feed_Id" = "@Feed_Id" AND "Package_Name" = "@Package_Name";
END $$;

CREATE FUNCTION "BowerPackages_GetPackage"("@Feed_Id" integer DEFAULT NULL, "@Package_Name" varchar DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS SETOF "BowerPackages" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "BowerPackages" WHERE "Feed_Id" = "@Feed_Id" AND "Package_Name" = "@Package_Name";
END $$;

CREATE FUNCTION "BowerPackages_GetPackages"("@Feed_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "BowerPackages" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "BowerPackages" WHERE "Feed_Id" = "@Feed_Id" ORDER BY "Package_Name";
END $$;

CREATE FUNCTION "BowerPackages_IncrementHitCount"("@Feed_Id" integer DEFAULT NULL, "@Package_Name" varchar DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	UPDATE "BowerPackages" SET "Hit_Count" = "Hit_Count" + 1, "LastRequested_Date" = timezone('utc', now())
	WHERE "Feed_Id" = "@Feed_Id" AND "Package_Name" = "@Package_Name";
END $$;

-- Docker

CREATE TABLE "DockerBlobs" (
	"Feed_Id" integer NOT NULL REFERENCES "Feeds" ON DELETE CASCADE,
	"Blob_Digest" varchar(128) NOT NULL,
	"Download_Count" integer NOT NULL DEFAULT 0,
	"LastRequested_Date" timestamp,
	"Blob_Size" bigint NOT NULL,
	PRIMARY KEY ("Feed_Id", "Blob_Digest")
);

CREATE TABLE "DockerBlobUploads" (
	"Feed_Id" integer NOT NULL REFERENCES "Feeds" ON DELETE CASCADE,
	"Upload_Id" varchar(50) NOT NULL,
	"BytesReceived_Count" bigint NOT NULL DEFAULT 0,
	"LatestChunkReceived_Date" timestamp NOT NULL,
	PRIMARY KEY ("Feed_Id", "Upload_Id")
);

CREATE TABLE "DockerImages" (
	"Feed_Id" integer NOT NULL REFERENCES "Feeds" ON DELETE CASCADE,
	"Repository_Name" varchar(255) NOT NULL,
	"Image_Digest" varchar(128) NOT NULL,
	"ManifestJson_Bytes" bytea NOT NULL,
	"Download_Count" integer NOT NULL DEFAULT 0,
	"Published_Date" timestamp NOT NULL,
	PRIMARY KEY ("Feed_Id", "Repository_Name", "Image_Digest")
);

CREATE TABLE "DockerImageTags" (
	"Feed_Id" integer NOT NULL REFERENCES "Feeds" ON DELETE CASCADE,
	"Repository_Name" varchar(255) NOT NULL,
	"Tag_Name" varchar(128) NOT NULL,
	"Image_Digest" varchar(128) NOT NULL,
	PRIMARY KEY ("Feed_Id", "Repository_Name", "Tag_Name"),
	FOREIGN KEY ("Feed_Id", "Repository_Name", "Image_Digest") REFERENCES "DockerImages" ON DELETE CASCADE
);

CREATE TABLE "DockerRepositoryDescriptions" (
	"Feed_Id" integer NOT NULL REFERENCES "Feeds" ON DELETE CASCADE,
	"Repository_Name" varchar(255) NOT NULL,
	"ShortDescription_Text" varchar(100),
	"FullDescription_Text" text,
	PRIMARY KEY ("Feed_Id", "Repository_Name")
);

CREATE FUNCTION "DockerBlobs_StartUpload"("@Feed_Id" integer DEFAULT NULL, "@Upload_Id" varchar DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO "DockerBlobUploads" ("Feed_Id", "Upload_Id", "LatestChunkReceived_Date") VALUES ("@Feed_Id", "@Upload_Id", timezone('utc', now()));
END $$;

CREATE FUNCTION "DockerBlobs_RecordChunkUpload"("@Feed_Id" integer DEFAULT NULL, "@Upload_Id" varchar DEFAULT NULL,
	"@BytesReceived_Count" bigint DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	UPDATE "DockerBlobUploads" SET "BytesReceived_Count" = "BytesReceived_Count" + coalesce("@BytesReceived_Count", 0),
		"LatestChunkReceived_Date" = timezone('utc', now())
	WHERE "Feed_Id" = "@Feed_Id" AND "Upload_Id" = "@Upload_Id";
END $$;

CREATE FUNCTION "DockerBlobs_CompleteUpload"("@Feed_Id" integer DEFAULT NULL, "@Upload_Id" varchar DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "DockerBlobUploads" WHERE "Feed_Id" = "@Feed_Id" AND "Upload_Id" = "@Upload_Id";
END $$;

CREATE FUNCTION "DockerBlobs_GetUploads"("@Feed_Id" integer DEFAULT NULL, "@Upload_Id" varchar DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS SETOF "DockerBlobUploads" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "DockerBlobUploads"
	WHERE ("@Feed_Id" IS NULL OR "Feed_Id" = "@Feed_Id") AND ("@Upload_Id" IS NULL OR "Upload_Id" = "@Upload_Id")
	ORDER BY "LatestChunkReceived_Date";
END $$;

CREATE FUNCTION "DockerBlobs_CreateOrUpdateBlob"("@Feed_Id" integer DEFAULT NULL, "@Blob_Digest" varchar DEFAULT NULL,
	"@Blob_Size" bigint DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	UPDATE "DockerBlobs" SET "Blob_Size" = "@Blob_Size" WHERE "Feed_Id" = "@Feed_Id" AND "Blob_Digest" = "@Blob_Digest";
	IF NOT FOUND THEN
		INSERT INTO "DockerBlobs" ("Feed_Id", "Blob_Digest", "Blob_Size") VALUES ("@Feed_Id", "@Blob_Digest", "@Blob_Size");
	END IF;
END $$;

CREATE FUNCTION "DockerBlobs_DeleteBlob"("@Feed_Id" integer DEFAULT NULL, "@Blob_Digest" varchar DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "DockerBlobs" WHERE "Feed_Id" = "@Feed_Id" AND "Blob_Digest" = "@Blob_Digest";
END $$;

CREATE FUNCTION "DockerBlobs_GetBlobs"("@Feed_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "DockerBlobs" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "DockerBlobs" WHERE "Feed_Id" = "@Feed_Id" ORDER BY "Blob_Digest";
END $$;

CREATE FUNCTION "DockerImages_CreateImage"("@Feed_Id" integer DEFAULT NULL, "@Repository_Name" varchar DEFAULT NULL,
	"@Tag_Name" varchar DEFAULT NULL, "@Image_Digest" varchar DEFAULT NULL, "@ManifestJson_Bytes" bytea DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	IF NOT EXISTS (SELECT FROM "DockerImages"
		WHERE "Feed_Id" = "@Feed_Id" AND "Repository_Name" = "@Repository_Name" AND "Image_Digest" = "@Image_Digest") THEN
		INSERT INTO "DockerImages" ("Feed_Id", "Repository_Name", "Image_Digest", "ManifestJson_Bytes", "Published_Date")
		VALUES ("@Feed_Id", "@Repository_Name", "@Image_Digest", "@ManifestJson_Bytes", timezone('utc', now()));
	END IF;
	IF "@Tag_Name" IS NOT NULL THEN
		DELETE FROM "DockerImageTags" WHERE "Feed_Id" = "@Feed_Id" AND "Repository_Name" = "@Repository_Name" AND "Tag_Name" = "@Tag_Name";
		INSERT INTO "DockerImageTags" VALUES ("@Feed_Id", "@Repository_Name", "@Tag_Name", "@Image_Digest");
	END IF;
END $$;

CREATE FUNCTION "DockerImages_DeleteImage"("@Feed_Id" integer DEFAULT NULL, "@Repository_Name" varchar DEFAULT NULL,
	"@Image_Digest" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "DockerImages" WHERE "Feed_Id" = "@Feed_Id" AND "Repository_Name" = "@Repository_Name" AND "Image_Digest" = "@Image_Digest";
END $$;

CREATE FUNCTION "DockerImages_GetImage"("@Feed_Id" integer DEFAULT NULL, "@Repository_Name" varchar DEFAULT NULL,
	"@TagOrDigest_Name" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "DockerImages" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT i.* FROM "DockerImages" i
	WHERE i."Feed_Id" = "@Feed_Id" AND i."Repository_Name" = "@Repository_Name"
		AND (i."Image_Digest" = "@TagOrDigest_Name" OR i."Image_Digest" = (SELECT t."Image_Digest" FROM "DockerImageTags" t
			WHERE t."Feed_Id" = "@Feed_Id" AND t."Repository_Name" = "@Repository_Name" AND t."Tag_Name" = "@TagOrDigest_Name"));
END $$;

CREATE FUNCTION "DockerImages_GetImages"("@Feed_Id" integer DEFAULT NULL, "@Repository_Name" varchar DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS SETOF "DockerImages" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "DockerImages"
	WHERE "Feed_Id" = "@Feed_Id" AND ("@Repository_Name" IS NULL OR "Repository_Name" = "@Repository_Name")
	ORDER BY "Repository_Name", "Published_Date" DESC;
END $$;

CREATE FUNCTION "DockerImages_GetRepositories"("@Feed_Id" integer DEFAULT NULL, "@SearchTerm_Text" varchar DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS TABLE ("Feed_Id" integer, "Repository_Name" varchar, "Download_Count" integer, "Updated_Date" timestamp, "Image_Count" integer,
	"ShortDescription_Text" varchar, "FullDescription_Text" text)
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT i."Feed_Id", i."Repository_Name", sum(i."Download_Count")::integer, max(i."Published_Date"), count(*)::integer,
		d."ShortDescription_Text", d."FullDescription_Text"
	FROM "DockerImages" i
	LEFT JOIN "DockerRepositoryDescriptions" d ON d."Feed_Id" = i."Feed_Id" AND d."Repository_Name" = i."Repository_Name"
	WHERE i."Feed_Id" = "@Feed_Id" AND ("@SearchTerm_Text" IS NULL OR i."Repository_Name" ILIKE '%' || "@SearchTerm_Text" || '%')
	GROUP BY i."Feed_Id", i."Repository_Name", d."ShortDescription_Text", d."FullDescription_Text"
	ORDER BY i."Repository_Name";
END $$;

CREATE FUNCTION "DockerImages_GetTags"("@Feed_Id" integer DEFAULT NULL, "@Repository_Name" varchar DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS SETOF "DockerImageTags" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "DockerImageTags" WHERE "Feed_Id" = "@Feed_Id" AND "Repository_Name" = "@Repository_Name" ORDER BY "Tag_Name";
END $$;

CREATE FUNCTION "DockerImages_IncrementDownloadCount"("@Feed_Id" integer DEFAULT NULL, "@Repository_Name" varchar DEFAULT NULL,
	"@Image_Digest" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	UPDATE "DockerImages" SET "Download_Count" = "Download_Count" + 1
	WHERE "Feed_Id" = "@Feed_Id" AND "Repository_Name" = "@Repository_Name" AND "Image_Digest" = "@Image_Digest";
END $$;

CREATE FUNCTION "DockerImages_UpdateDescription"("@Feed_Id" integer DEFAULT NULL, "@Repository_Name" varchar DEFAULT NULL,
	"@ShortDescription_Text" varchar DEFAULT NULL, "@FullDescription_Text" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	UPDATE "DockerRepositoryDescriptions" SET "ShortDescription_Text" = "@ShortDescription_Text", "FullDescription_Text" = "@FullDescription_Text"
	WHERE "Feed_Id" = "@Feed_Id" AND "Repository_Name" = "@Repository_Name";
	IF NOT FOUND THEN
		INSERT INTO "DockerRepositoryDescriptions" VALUES ("@Feed_Id", "@Repository_Name", "@ShortDescription_Text", "@FullDescription_Text");
	END IF;
END $$;

-- Assets

CREATE TABLE "AssetItems" (
	"AssetItem_Id" serial PRIMARY KEY,
	"Feed_Id" integer NOT NULL REFERENCES "Feeds" ON DELETE CASCADE,
	"Parent_AssetItem_Id" integer REFERENCES "AssetItems" ON DELETE CASCADE,
	"AssetItem_Name" varchar(200) NOT NULL,
	"AssetItem_Size" bigint,
	"ContentType_Text" varchar(200),
	"SHA1Hash_Bytes" bytea,
	"Download_Count" integer NOT NULL DEFAULT 0,
	"LastDownloaded_Date" timestamp,
	"Modified_Date" timestamp,
	"Created_Date" timestamp NOT NULL,
	"Directory_Indicator" char(1) NOT NULL DEFAULT 'N'
);

CREATE FUNCTION "Assets_CreateOrUpdateItem"("@Feed_Id" integer DEFAULT NULL, "@AssetItem_Name" varchar DEFAULT NULL,
	"@Parent_AssetItem_Id" integer DEFAULT NULL, "@AssetItem_Size" bigint DEFAULT NULL, "@ContentType_Text" varchar DEFAULT NULL,
	"@SHA1Hash_Bytes" bytea DEFAULT NULL, "@Modified_Date" timestamp DEFAULT NULL, "@Created_Date" timestamp DEFAULT NULL,
	"@Directory_Indicator" char(1) DEFAULT NULL, INOUT "@AssetItem_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
	IF "@AssetItem_Id" IS NULL THEN
		SELECT "AssetItem_Id" INTO "@AssetItem_Id" FROM "AssetItems"
		WHERE "Feed_Id" = "@Feed_Id" AND "Parent_AssetItem_Id" IS NOT DISTINCT FROM "@Parent_AssetItem_Id" AND "AssetItem_Name" = "@AssetItem_Name";
	END IF;
	IF "@AssetItem_Id" IS NULL THEN
		INSERT INTO "AssetItems" ("Feed_Id", "Parent_AssetItem_Id", "AssetItem_Name", "AssetItem_Size", "ContentType_Text", "SHA1Hash_Bytes",
			"Modified_Date", "Created_Date", "Directory_Indicator")
		VALUES ("@Feed_Id", "@Parent_AssetItem_Id", "@AssetItem_Name", "@AssetItem_Size", "@ContentType_Text", "@SHA1Hash_Bytes",
			"@Modified_Date", coalesce("@Created_Date", timezone('utc', now())), coalesce("@Directory_Indicator", 'N'))
		RETURNING "AssetItem_Id" INTO "@AssetItem_Id";
	ELSE
		UPDATE "AssetItems" SET "AssetItem_Name" = coalesce("@AssetItem_Name", "AssetItem_Name"), "Parent_AssetItem_Id" = "@Parent_AssetItem_Id",
			"AssetItem_Size" = "@AssetItem_Size", "ContentType_Text" = "@ContentType_Text", "SHA1Hash_Bytes" = "@SHA1Hash_Bytes",
			"Modified_Date" = coalesce("@Modified_Date", timezone('utc', now())), "Created_Date" = coalesce("@Created_Date", "Created_Date"),
			"Directory_Indicator" = coalesce("@Directory_Indicator", "Directory_Indicator")
		WHERE "AssetItem_Id" = "@AssetItem_Id";
	END IF;
END $$;

CREATE FUNCTION "Assets_DeleteItem"("@AssetItem_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	DELETE FROM "AssetItems" WHERE "AssetItem_Id" = "@AssetItem_Id";
END $$;

CREATE FUNCTION "Assets_GetItem"("@AssetItem_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "AssetItems" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "AssetItems" WHERE "AssetItem_Id" = "@AssetItem_Id";
END $$;

CREATE FUNCTION "Assets_GetItemContents"("@Feed_Id" integer DEFAULT NULL, "@AssetItem_Id" integer DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS SETOF "AssetItems" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "AssetItems"
	WHERE "Feed_Id" = "@Feed_Id" AND "Parent_AssetItem_Id" IS NOT DISTINCT FROM "@AssetItem_Id"
	ORDER BY "Directory_Indicator" DESC, "AssetItem_Name";
END $$;

CREATE FUNCTION "Assets_GetItems"("@Feed_Id" integer DEFAULT NULL, "@Recursive_Indicator" char(1) DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS SETOF "AssetItems" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "AssetItems"
	WHERE "Feed_Id" = "@Feed_Id" AND ("@Recursive_Indicator" = 'Y' OR "Parent_AssetItem_Id" IS NULL)
	ORDER BY "AssetItem_Id";
END $$;

CREATE FUNCTION "Assets_IncrementDownloadCount"("@AssetItem_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	UPDATE "AssetItems" SET "Download_Count" = "Download_Count" + 1, "LastDownloaded_Date" = timezone('utc', now())
	WHERE "AssetItem_Id" = "@AssetItem_Id";
END $$;

-- Packages of any feed type: downloads, deletions, deployments, promotions

CREATE TABLE "PackageDownloads" (
	"Feed_Name" varchar(50) NOT NULL,
	"Package_Id" varchar(255) NOT NULL,
	"Version_Text" varchar(50),
	"User_Name" varchar(255),
	"IP_Address" varchar(15),
	"UserAgent_Name" varchar(255),
	"Download_Date" timestamp NOT NULL
);

CREATE FUNCTION "PackageDownloads_AddDownload"("@Feed_Name" varchar DEFAULT NULL, "@Package_Id" varchar DEFAULT NULL,
	"@Version_Text" varchar DEFAULT NULL, "@User_Name" varchar DEFAULT NULL, "@IP_Address" varchar DEFAULT NULL,
	"@UserAgent_Name" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO "PackageDownloads"
	VALUES ("@Feed_Name", "@Package_Id", "@Version_Text", "@User_Name", "@IP_Address", "@UserAgent_Name", timezone('utc', now()));
END $$;

CREATE FUNCTION "PackageDownloads_GetDownloads"("@Feed_Name" varchar DEFAULT NULL, "@Package_Id" varchar DEFAULT NULL,
	"@Version_Text" varchar DEFAULT NULL, "@Downloads_Count" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "PackageDownloads" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "PackageDownloads"
	WHERE ("@Feed_Name" IS NULL OR "Feed_Name" = "@Feed_Name") AND ("@Package_Id" IS NULL OR lower("Package_Id") = lower("@Package_Id"))
		AND ("@Version_Text" IS NULL OR "Version_Text" = "@Version_Text")
	ORDER BY "Download_Date" DESC LIMIT "@Downloads_Count";
END $$;

CREATE TABLE "DeletedPackages" (
	"Feed_Id" integer NOT NULL REFERENCES "Feeds" ON DELETE CASCADE,
	"Group_Name" bytea,
	"Package_Name" bytea NOT NULL,
	"Version_Text" bytea,
	"File_Type" bytea,
	"DeletedOn_Date" timestamp NOT NULL
);

CREATE FUNCTION "Packages_RecordPackageDelete"("@Feed_Id" integer DEFAULT NULL, "@Group_Name" bytea DEFAULT NULL,
	"@Package_Name" bytea DEFAULT NULL, "@Version_Text" bytea DEFAULT NULL, "@File_Type" bytea DEFAULT NULL,
	"@DeletedOn_Date" timestamp DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO "DeletedPackages"
	VALUES ("@Feed_Id", "@Group_Name", "@Package_Name", "@Version_Text", "@File_Type", coalesce("@DeletedOn_Date", timezone('utc', now())));
END $$;

CREATE FUNCTION "Packages_GetDeletedPackages"("@Feed_Id" integer DEFAULT NULL, "@Since_Date" timestamp DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS SETOF "DeletedPackages" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "DeletedPackages"
	WHERE "Feed_Id" = "@Feed_Id" AND ("@Since_Date" IS NULL OR "DeletedOn_Date" >= "@Since_Date")
	ORDER BY "DeletedOn_Date";
END $$;

CREATE TABLE "PackageDeployments" (
	"PackageDeployment_Id" serial PRIMARY KEY,
	"Feed_Id" integer NOT NULL REFERENCES "Feeds" ON DELETE CASCADE,
	"Package_Name" varchar(200) NOT NULL,
	"Group_Name" varchar(200),
	"Version_Text" varchar(100) NOT NULL,
	"Application_Name" varchar(255),
	"Url_Text" varchar(255),
	"DeploymentTarget_Name" varchar(255),
	"Deployment_Date" timestamp NOT NULL,
	"DeployedBy_User_Name" varchar(255),
	"Description_Text" text
);

CREATE FUNCTION "Packages_RecordPackageDeployment"("@Feed_Id" integer DEFAULT NULL, "@Package_Name" varchar DEFAULT NULL,
	"@Group_Name" varchar DEFAULT NULL, "@Version_Text" varchar DEFAULT NULL, "@Application_Name" varchar DEFAULT NULL,
	"@Url_Text" varchar DEFAULT NULL, "@DeploymentTarget_Name" varchar DEFAULT NULL, "@Deployment_Date" timestamp DEFAULT NULL,
	"@DeployedBy_User_Name" varchar DEFAULT NULL, "@Description_Text" varchar DEFAULT NULL,
	INOUT "@PackageDeployment_Id" integer DEFAULT NULL, session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO "PackageDeployments" ("Feed_Id", "Package_Name", "Group_Name", "Version_Text", "Application_Name", "Url_Text",
		"DeploymentTarget_Name", "Deployment_Date", "DeployedBy_User_Name", "Description_Text")
	VALUES ("@Feed_Id", "@Package_Name", "@Group_Name", "@Version_Text", "@Application_Name", "@Url_Text", "@DeploymentTarget_Name",
		coalesce("@Deployment_Date", timezone('utc', now())), coalesce("@DeployedBy_User_Name", session_user_name), "@Description_Text")
	RETURNING "PackageDeployment_Id" INTO "@PackageDeployment_Id";
END $$;

CREATE FUNCTION "Packages_GetPackageDeployments"("@Feed_Id" integer DEFAULT NULL, "@Package_Name" varchar DEFAULT NULL,
	"@Group_Name" varchar DEFAULT NULL, "@Version_Text" varchar DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS SETOF "PackageDeployments" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "PackageDeployments"
	WHERE ("@Feed_Id" IS NULL OR "Feed_Id" = "@Feed_Id") AND ("@Package_Name" IS NULL OR "Package_Name" = "@Package_Name")
		AND ("@Group_Name" IS NULL OR "Group_Name" = "@Group_Name") AND ("@Version_Text" IS NULL OR "Version_Text" = "@Version_Text")
	ORDER BY "Deployment_Date" DESC;
END $$;

CREATE TABLE "PackagePromotions" (
	"PackagePromotion_Id" serial PRIMARY KEY,
	"Package_Name" varchar(200) NOT NULL,
	"Group_Name" varchar(200),
	"Version_Text" varchar(100) NOT NULL,
	"From_Feed_Id" integer NOT NULL,
	"To_Feed_Id" integer NOT NULL,
	"Promoted_Date" timestamp NOT NULL,
	"PromotedBy_User_Name" varchar(255),
	"Comments_Text" text
);

CREATE VIEW "PackagePromotions_Extended" AS
SELECT p."PackagePromotion_Id", p."Package_Name", p."Group_Name", p."Version_Text", p."From_Feed_Id", ff."Feed_Name" AS "From_Feed_Name",
	ff."FeedType_Name" AS "From_FeedType_Name", p."To_Feed_Id", tf."Feed_Name" AS "To_Feed_Name", p."Promoted_Date",
	p."PromotedBy_User_Name", p."Comments_Text"
FROM "PackagePromotions" p
JOIN "Feeds" ff ON ff."Feed_Id" = p."From_Feed_Id"
JOIN "Feeds" tf ON tf."Feed_Id" = p."To_Feed_Id";

CREATE FUNCTION "Packages_RecordPackagePromotion"("@Package_Name" varchar DEFAULT NULL, "@Version_Text" varchar DEFAULT NULL,
	"@Group_Name" varchar DEFAULT NULL, "@From_Feed_Name" varchar DEFAULT NULL, "@To_Feed_Name" varchar DEFAULT NULL,
	"@PromotedBy_User_Name" varchar DEFAULT NULL, "@Comments_Text" varchar DEFAULT NULL, INOUT "@PackagePromotion_Id" integer DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
	INSERT INTO "PackagePromotions" ("Package_Name", "Group_Name", "Version_Text", "From_Feed_Id", "To_Feed_Id", "Promoted_Date",
		"PromotedBy_User_Name", "Comments_Text")
	VALUES ("@Package_Name", "@Group_Name", "@Version_Text",
		(SELECT "Feed_Id" FROM "Feeds" WHERE "Feed_Name" = "@From_Feed_Name"), (SELECT "Feed_Id" FROM "Feeds" WHERE "Feed_Name" = "@To_Feed_Name"),
		timezone('utc', now()), coalesce("@PromotedBy_User_Name", session_user_name), "@Comments_Text")
	RETURNING "PackagePromotion_Id" INTO "@PackagePromotion_Id";
END $$;

CREATE FUNCTION "Packages_GetPackagePromotions"("@Package_Name" varchar DEFAULT NULL, "@Group_Name" varchar DEFAULT NULL,
	"@From_Feed_Name" varchar DEFAULT NULL, "@To_Feed_Name" varchar DEFAULT NULL, "@Version_Text" varchar DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS SETOF "PackagePromotions_Extended" LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT * FROM "PackagePromotions_Extended"
	WHERE ("@Package_Name" IS NULL OR "Package_Name" = "@Package_Name") AND ("@Group_Name" IS NULL OR "Group_Name" = "@Group_Name")
		AND ("@From_Feed_Name" IS NULL OR "From_Feed_Name" = "@From_Feed_Name") AND ("@To_Feed_Name" IS NULL OR "To_Feed_Name" = "@To_Feed_Name")
		AND ("@Version_Text" IS NULL OR "Version_Text" = "@Version_Text")
	ORDER BY "Promoted_Date" DESC;
END $$;

CREATE VIEW "PackageVersions_All" AS
SELECT "Feed_Id", NULL::varchar AS "Group_Name", "Package_Id"::varchar AS "Package_Name", "Version_Text"::varchar, NULL::varchar AS "File_Type",
	"Published_Date", "Download_Count", "PackageHash_Bytes" AS "Package_Hash"
FROM "NuGetPackages"
UNION ALL
SELECT p."Feed_Id", p."Group_Name", p."Package_Name", v."Version_Text", NULL, v."Published_Date", v."Download_Count", v."PackageHash_Bytes"
FROM "ProGetPackageVersions" v JOIN "ProGetPackages" p ON p."ProGetPackage_Id" = v."ProGetPackage_Id"
UNION ALL
SELECT p."Feed_Id", p."Scope_Name", p."Package_Name", v."Version_Text", NULL, v."Published_Date", v."Download_Count", v."PackageHash_Bytes"
FROM "NpmPackageVersions" v JOIN "NpmPackages" p ON p."Package_Id" = v."Package_Id"
UNION ALL
SELECT "Feed_Id", "GroupId_Text", "ArtifactId_Text", "Version_Text", "File_Type", "Updated_Date", "Download_Count", "File_SHA1_Bytes"
FROM "MavenArtifactFiles_Extended"
UNION ALL
SELECT g."Feed_Id", NULL, g."Gem_Name", v."Version_Text", v."Platform_Text", v."Published_Date", v."Download_Count", v."GemHash_Bytes"
FROM "RubyGemVersions" v JOIN "RubyGems" g ON g."Gem_Id" = v."Gem_Id"
UNION ALL
SELECT "Feed_Id", NULL, "Package_Id", concat_ws('.', "Major_Number", "Minor_Number", "Build_Number", "Revision_Number"), NULL,
	"Published_Date", "Download_Count", "PackageHash_Bytes"
FROM "VsixPackages";

CREATE FUNCTION "Packages_GetFeedSyncPackages"("@Feed_Id" integer DEFAULT NULL, "@Since_Date" timestamp DEFAULT NULL,
	session_user_name varchar DEFAULT NULL)
RETURNS TABLE ("Feed_Id" integer, "Group_Name" varchar, "Package_Name" varchar, "Version_Text" varchar, "File_Type" varchar,
	"Updated_Date" timestamp, "Package_Hash" bytea)
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT p."Feed_Id", p."Group_Name", p."Package_Name", p."Version_Text", p."File_Type", p."Published_Date", p."Package_Hash"
	FROM "PackageVersions_All" p
	WHERE p."Feed_Id" = "@Feed_Id" AND ("@Since_Date" IS NULL OR p."Published_Date" >= "@Since_Date")
	ORDER BY p."Published_Date";
END $$;

CREATE FUNCTION "Packages_GetPackages"("@Packages_Count" integer DEFAULT NULL, "@Feed_Id" integer DEFAULT NULL,
	"@PublishedBefore_Date" timestamp DEFAULT NULL, session_user_name varchar DEFAULT NULL)
RETURNS TABLE ("Feed_Id" integer, "Feed_Name" varchar, "Package_Id" varchar, "Version_Text" varchar, "Published_Date" timestamp,
	"FeedType_Name" varchar, "Download_Count" integer, "Group_Id" varchar)
LANGUAGE plpgsql AS $$
BEGIN
	RETURN QUERY SELECT p."Feed_Id", f."Feed_Name"::varchar, p."Package_Name", p."Version_Text", max(p."Published_Date"), f."FeedType_Name"::varchar,
		sum(p."Download_Count")::integer, p."Group_Name"
	FROM "PackageVersions_All" p
	JOIN "Feeds" f ON f."Feed_Id" = p."Feed_Id"
	WHERE ("@Feed_Id" IS NULL OR p."Feed_Id" = "@Feed_Id") AND ("@PublishedBefore_Date" IS NULL OR p."Published_Date" < "@PublishedBefore_Date")
	GROUP BY p."Feed_Id", f."Feed_Name", f."FeedType_Name", p."Group_Name", p."Package_Name", p."Version_Text"
	ORDER BY 5 DESC LIMIT "@Packages_Count";
END $$;
