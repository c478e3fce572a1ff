-- Stand-in tables for the Flow server's users and content groups and for the agent heartbeat
-- (read by the stand-ins ReaderUtils.ContentGroups and BLSoft.AgentStatus), with a sample user.

CREATE TABLE IF NOT EXISTS flow_user (
    name VARCHAR(64) NOT NULL PRIMARY KEY,
    password VARCHAR(255) NOT NULL
);

CREATE TABLE IF NOT EXISTS content_group (
    name VARCHAR(64) NOT NULL PRIMARY KEY,
    hubID INT NOT NULL
);

CREATE TABLE IF NOT EXISTS flow_user_content_group (
    userName VARCHAR(64) NOT NULL,
    groupName VARCHAR(64) NOT NULL,
    PRIMARY KEY (userName, groupName)
);

CREATE TABLE IF NOT EXISTS agent_status (
    module VARCHAR(64) NOT NULL,
    host VARCHAR(255) NOT NULL,
    active TINYINT(1) NOT NULL,
    status VARCHAR(255) NOT NULL,
    lastBeat DATETIME NOT NULL,
    nextBeat DATETIME NOT NULL,
    PRIMARY KEY (module, host)
);

INSERT IGNORE INTO flow_user (name, password) VALUES ('demo', 'demo');
INSERT IGNORE INTO content_group (name, hubID) VALUES ('Global', 1), ('East', 2);
INSERT IGNORE INTO flow_user_content_group (userName, groupName) VALUES ('demo', 'Global'), ('demo', 'East');
