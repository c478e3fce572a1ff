-- Tables and columns the branding player reads (MariaDB 10.11).
-- Load into an empty database: mysql branding < db/schema.sql

CREATE TABLE IF NOT EXISTS channel (
    ID INT NOT NULL AUTO_INCREMENT,
    name VARCHAR(100) NOT NULL,
    hubID INT NULL,
    deleted TINYINT(1) NOT NULL DEFAULT 0,
    PRIMARY KEY (ID),
    KEY (hubID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS branding_player (
    channelID INT NOT NULL,
    ip VARCHAR(100) NULL,
    port INT NULL,
    timeAdjust TIME NOT NULL DEFAULT '00:00:00',
    timeZoneId VARCHAR(100) NULL,
    PRIMARY KEY (channelID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Tag tables: value may be NULL only for type 'media', which carries mediaID instead.
CREATE TABLE IF NOT EXISTS channel_tag (
    channelID INT NOT NULL,
    `key` VARCHAR(64) NOT NULL,
    value TEXT NULL,
    type VARCHAR(16) NOT NULL DEFAULT 'text',
    mediaID INT NULL,
    PRIMARY KEY (channelID, `key`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS program_tag (
    programID INT NOT NULL,
    `key` VARCHAR(64) NOT NULL,
    value TEXT NULL,
    type VARCHAR(16) NOT NULL DEFAULT 'text',
    mediaID INT NULL,
    PRIMARY KEY (programID, `key`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS program_episode_tag (
    episodeID INT NOT NULL,
    `key` VARCHAR(64) NOT NULL,
    value TEXT NULL,
    type VARCHAR(16) NOT NULL DEFAULT 'text',
    mediaID INT NULL,
    PRIMARY KEY (episodeID, `key`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS named_asset_tag (
    namedID INT NOT NULL,
    `key` VARCHAR(64) NOT NULL,
    value TEXT NULL,
    type VARCHAR(16) NOT NULL DEFAULT 'text',
    mediaID INT NULL,
    PRIMARY KEY (namedID, `key`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Times in channel_segment_schedule, named_asset_schedule and program_schedule are channel local time.
CREATE TABLE IF NOT EXISTS channel_segment_schedule (
    channelID INT NOT NULL,
    `start` DATETIME NOT NULL,
    `end` DATETIME NOT NULL,
    PRIMARY KEY (channelID, `start`),
    KEY (channelID, `end`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS asset (
    ID INT NOT NULL AUTO_INCREMENT,
    scene VARCHAR(255) NOT NULL,
    format VARCHAR(32) NULL,
    PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS named_asset (
    ID INT NOT NULL AUTO_INCREMENT,
    assetID INT NOT NULL,
    name VARCHAR(100) NOT NULL,
    description VARCHAR(255) NOT NULL DEFAULT '',
    tagTime TIME NULL,
    campaignID INT NULL,
    isBug TINYINT(1) NOT NULL DEFAULT 0,
    countdownTo DATETIME NULL,
    queryID INT NULL,
    expiry DATETIME NULL,
    allChannels TINYINT(1) NOT NULL DEFAULT 0,
    hubID INT NULL,
    PRIMARY KEY (ID),
    KEY (assetID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS named_asset_channel (
    namedAssetID INT NOT NULL,
    channelID INT NOT NULL,
    PRIMARY KEY (namedAssetID, channelID),
    KEY (channelID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS named_asset_schedule (
    namedAssetID INT NOT NULL,
    channelID INT NOT NULL,
    `start` DATETIME NOT NULL,
    `end` DATETIME NOT NULL,
    reconkey VARCHAR(100) NULL,
    PRIMARY KEY (namedAssetID, channelID, `start`),
    KEY (channelID, `start`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS asset_tag (
    assetID INT NOT NULL,
    `key` VARCHAR(64) NOT NULL,
    type VARCHAR(16) NOT NULL DEFAULT 'text',
    isImplicit TINYINT(1) NOT NULL DEFAULT 0,
    PRIMARY KEY (assetID, `key`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS program_schedule (
    channelID INT NOT NULL,
    programID INT NOT NULL,
    episodeID INT NULL,
    ratingID INT NULL,
    isLive TINYINT(1) NOT NULL DEFAULT 0,
    `start` DATETIME NOT NULL,
    `end` DATETIME NOT NULL,
    PRIMARY KEY (channelID, `start`),
    KEY (channelID, `end`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS program (
    ID INT NOT NULL AUTO_INCREMENT,
    name VARCHAR(255) NOT NULL,
    nameShort VARCHAR(100) NULL,
    hashtag VARCHAR(100) NULL,
    synopsis TEXT NULL,
    firstAired DATE NULL,
    url VARCHAR(255) NULL,
    PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS program_episode (
    ID INT NOT NULL AUTO_INCREMENT,
    name VARCHAR(255) NOT NULL,
    seasonNumber INT NULL,
    number INT NULL,
    synopsis TEXT NULL,
    firstAired DATE NULL,
    url VARCHAR(255) NULL,
    PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS program_rating (
    ID INT NOT NULL AUTO_INCREMENT,
    code VARCHAR(16) NOT NULL,
    disclaimer VARCHAR(255) NULL,
    mediaID INT NULL,
    PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
