-- Stand-in schema of the Sense repository database QSR: the tables and columns that TelsaRex and
-- its Diagnostics read, as the stand-in installer creates them. Names are quoted and case-sensitive.
CREATE TABLE "ServiceClusterSettingsSharedPersistenceProperties" (
    "ID" uuid PRIMARY KEY,
    "RootFolder" text,
    "AppFolder" text,
    "StaticContentRootFolder" text,
    "Connector32RootFolder" text,
    "Connector64RootFolder" text,
    "ArchivedLogsRootFolder" text,
    "Deleted" boolean NOT NULL DEFAULT false
);

CREATE TABLE "ServerNodeConfigurations" (
    "ID" uuid PRIMARY KEY,
    "Name" text NOT NULL,
    "HostName" text NOT NULL,
    "IsCentral" boolean NOT NULL DEFAULT false,
    "FailoverCandidate" boolean NOT NULL DEFAULT false,
    "EngineEnabled" boolean NOT NULL DEFAULT false,
    "ProxyEnabled" boolean NOT NULL DEFAULT false,
    "SchedulerEnabled" boolean NOT NULL DEFAULT false,
    "PrintingEnabled" boolean NOT NULL DEFAULT false,
    "Deleted" boolean NOT NULL DEFAULT false
);

CREATE TABLE "EngineServiceSettings" (
    "ID" uuid PRIMARY KEY,
    "DocumentDirectory" text NOT NULL DEFAULT ''
);

CREATE TABLE "EngineServices" (
    "ID" uuid PRIMARY KEY,
    "ServerNodeConfiguration_ID" uuid NOT NULL REFERENCES "ServerNodeConfigurations" ("ID"),
    "Settings_ID" uuid NOT NULL REFERENCES "EngineServiceSettings" ("ID")
);

CREATE TABLE "ServiceStatus" (
    "ID" uuid PRIMARY KEY,
    "ServiceType" integer NOT NULL,
    "ServerNodeConfiguration_ID" uuid NOT NULL REFERENCES "ServerNodeConfigurations" ("ID")
);

CREATE TABLE "Users" (
    "ID" uuid PRIMARY KEY,
    "UserDirectory" text NOT NULL,
    "UserId" text NOT NULL,
    "Name" text NOT NULL,
    "CreatedDate" timestamp NOT NULL DEFAULT now(),
    "ModifiedDate" timestamp NOT NULL DEFAULT now(),
    "Deleted" boolean NOT NULL DEFAULT false
);

CREATE TABLE "Streams" (
    "ID" uuid PRIMARY KEY,
    "Name" text
);

CREATE TABLE "FileReferences" (
    "ID" uuid PRIMARY KEY
);

-- The references below are not enforced: the Diagnostics look for rows whose app, file or
-- stream is gone. Owners are foreign keys to "Users", which a user merge repoints.
CREATE TABLE "Apps" (
    "ID" uuid PRIMARY KEY,
    "Name" text,
    "Stream_ID" uuid,
    "Published" boolean NOT NULL DEFAULT false,
    "Deleted" boolean NOT NULL DEFAULT false
);

CREATE TABLE "AppObjects" (
    "ID" uuid PRIMARY KEY,
    "App_ID" uuid,
    "File_ID" uuid,
    "Owner_ID" uuid REFERENCES "Users" ("ID"),
    "Deleted" boolean NOT NULL DEFAULT false
);

CREATE TABLE "AppInternals" (
    "ID" uuid PRIMARY KEY,
    "App_ID" uuid,
    "File_ID" uuid,
    "Deleted" boolean NOT NULL DEFAULT false
);

CREATE TABLE "AppSeedInfoes" (
    "ID" uuid PRIMARY KEY,
    "App_ID" uuid
);

CREATE TABLE "AppContents" (
    "ID" uuid PRIMARY KEY,
    "App_ID" uuid
);

CREATE TABLE "AppDataSegments" (
    "ID" uuid PRIMARY KEY,
    "App_ID" uuid,
    "File_ID" uuid,
    "Owner_ID" uuid REFERENCES "Users" ("ID"),
    "Deleted" boolean NOT NULL DEFAULT false
);
