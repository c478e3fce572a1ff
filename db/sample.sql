-- Small live data set: load once, right after schema.sql, into an empty database.
-- Times are relative to loading time. Schedule times are channel local time
-- (machine time + timeAdjust), so Sports rows (timeAdjust 01:30) are shifted by 90 minutes.
-- Content groups: "Global" has hub id 1, "East" hub id 2.

INSERT INTO channel (ID, name, hubID, deleted) VALUES
    (1, 'News', NULL, 0),
    (2, 'Sports', 1, 0),
    (3, 'Movies', 2, 0),
    (4, 'Old News', NULL, 1);

INSERT INTO branding_player (channelID, ip, port, timeAdjust, timeZoneId) VALUES
    (1, 'localhost', 9101, '00:00:00', NULL),
    (2, 'localhost', 9102, '01:30:00', NULL),
    (3, 'localhost', 9103, '00:00:00', NULL),
    (4, 'localhost', 9104, '00:00:00', NULL);

INSERT INTO channel_tag (channelID, `key`, value, type, mediaID) VALUES
    (1, 'Station', 'News 24', 'text', NULL),
    (1, 'logo', 'news.png', 'logo', NULL),
    (2, 'station', 'Sports HD', 'text', NULL),
    (2, 'logo', 'sports.png', 'logo', NULL),
    (2, 'sponsor', NULL, 'media', 12),
    (3, 'station', 'Movies Plus', 'text', NULL);

-- Programs, episodes and ratings
INSERT INTO program_rating (ID, code, disclaimer, mediaID) VALUES
    (1, 'TV-PG', 'Parental guidance suggested.', NULL),
    (2, 'TV-14', 'Viewer discretion is advised.', 7),
    (3, 'TV-G', NULL, NULL);

INSERT INTO program (ID, name, nameShort, hashtag, synopsis, firstAired, url) VALUES
    (1, 'Evening News', 'News', '#EveningNews', 'The day''s headlines.', '1998-09-01', 'https://example.com/news'),
    (2, 'Late Report', 'Late', NULL, NULL, NULL, NULL),
    (3, 'Championship Live', 'Champs', '#ChampsLive', 'Live coverage of the championship.', '2015-03-14', 'https://example.com/champs'),
    (4, 'Match Highlights', 'Highlights', '#Highlights', 'The best moments of the week.', NULL, NULL),
    (5, 'Classic Cinema', 'Cinema', '#ClassicCinema', 'Films from the golden age.', '2001-01-05', NULL),
    (6, 'Night Feature', NULL, NULL, NULL, NULL, NULL);

INSERT INTO program_episode (ID, name, seasonNumber, number, synopsis, firstAired, url) VALUES
    (1, 'Opening Round', 2, 5, 'The first matches of the season.', '2026-02-01', 'https://example.com/champs/s2e5'),
    (2, 'Quarter Finals', 2, 6, NULL, NULL, NULL),
    (3, 'The Long Road', 1, 3, 'A journey across the country.', '1954-06-12', NULL);

INSERT INTO program_tag (programID, `key`, value, type, mediaID) VALUES
    (1, 'anchor', 'Jane Doe', 'text', NULL),
    (3, 'sponsorLogo', 'champs.png', 'logo', NULL),
    (5, 'promo', NULL, 'media', 21);

INSERT INTO program_episode_tag (episodeID, `key`, value, type, mediaID) VALUES
    (1, 'venue', 'City Arena', 'text', NULL),
    (3, 'Guest', 'John Smith', 'text', NULL);

INSERT INTO program_schedule (channelID, programID, episodeID, ratingID, isLive, `start`, `end`) VALUES
    (1, 2, NULL, NULL, 0, NOW() - INTERVAL 50 MINUTE, NOW() - INTERVAL 20 MINUTE),
    (1, 1, NULL, 1, 1, NOW() - INTERVAL 20 MINUTE, NOW() + INTERVAL 10 MINUTE),
    (1, 2, NULL, NULL, 0, NOW() + INTERVAL 10 MINUTE, NOW() + INTERVAL 40 MINUTE),
    (1, 1, NULL, 1, 0, NOW() + INTERVAL 40 MINUTE, NOW() + INTERVAL 70 MINUTE),
    (2, 3, 1, 2, 1, NOW() + INTERVAL 60 MINUTE, NOW() + INTERVAL 120 MINUTE),
    (2, 4, NULL, 3, 0, NOW() + INTERVAL 120 MINUTE, NOW() + INTERVAL 150 MINUTE),
    (2, 3, 2, 2, 1, NOW() + INTERVAL 150 MINUTE, NOW() + INTERVAL 210 MINUTE),
    (3, 5, 3, 2, 0, NOW() - INTERVAL 60 MINUTE, NOW() + INTERVAL 30 MINUTE),
    (3, 6, NULL, 1, 0, NOW() + INTERVAL 30 MINUTE, NOW() + INTERVAL 120 MINUTE);

-- Segments: one running now and one after a short break, per channel
INSERT INTO channel_segment_schedule (channelID, `start`, `end`) VALUES
    (1, NOW() - INTERVAL 10 MINUTE, NOW() + INTERVAL 20 MINUTE),
    (1, NOW() + INTERVAL 25 MINUTE, NOW() + INTERVAL 55 MINUTE),
    (2, NOW() + INTERVAL 80 MINUTE, NOW() + INTERVAL 110 MINUTE),
    (2, NOW() + INTERVAL 115 MINUTE, NOW() + INTERVAL 145 MINUTE),
    (3, NOW() - INTERVAL 10 MINUTE, NOW() + INTERVAL 20 MINUTE),
    (3, NOW() + INTERVAL 25 MINUTE, NOW() + INTERVAL 55 MINUTE);

-- Assets (scenes) and the tag keys each scene uses (implicit tags)
INSERT INTO asset (ID, scene, format) VALUES
    (1, 'BugScene', 'WEB'),
    (2, 'SnipeScene', 'web'),
    (3, 'CountdownScene', 'web');

INSERT INTO asset_tag (assetID, `key`, type, isImplicit) VALUES
    (1, 'station', 'text', 1),
    (1, 'logo', 'logo', 1),
    (1, 'time', 'text', 1),
    (2, 'title', 'text', 1),
    (2, 'rating', 'text', 1),
    (2, 'date', 'text', 1),
    (2, 'notes', 'text', 0),
    (3, 'title', 'text', 1),
    (3, 'countdown', 'text', 1);

-- Named assets: 1 and 2 for all channels, 3 only on Sports, 4 expired, 5 only on Movies with a countdown
INSERT INTO named_asset (ID, assetID, name, description, tagTime, campaignID, isBug, countdownTo, queryID, expiry, allChannels, hubID) VALUES
    (1, 1, 'Station Bug', 'Channel logo bug', NULL, NULL, 1, NULL, NULL, NULL, 1, NULL),
    (2, 2, 'Promo Snipe', 'Upcoming show promo', '00:00:10', 5, 0, NULL, NULL, NOW() + INTERVAL 30 DAY, 1, NULL),
    (3, 2, 'Match Snipe', 'Live match promo', '00:00:15', NULL, 0, NULL, 3, NULL, 0, 1),
    (4, 1, 'Holiday Bug', 'Expired holiday bug', NULL, NULL, 1, NULL, NULL, NOW() - INTERVAL 1 DAY, 1, NULL),
    (5, 3, 'Premiere Countdown', 'Countdown to the premiere', '00:00:20', NULL, 0, NOW() + INTERVAL 10 MINUTE, NULL, NULL, 0, 2);

INSERT INTO named_asset_channel (namedAssetID, channelID) VALUES
    (3, 2),
    (5, 3);

INSERT INTO named_asset_tag (namedID, `key`, value, type, mediaID) VALUES
    (2, 'Title', 'Coming up next', 'text', NULL),
    (3, 'title', 'Live: the final', 'text', NULL),
    (3, 'logo', 'champs.png', 'logo', NULL),
    (3, 'sponsor', NULL, 'media', 12),
    (5, 'title', 'Premiere tonight', 'text', NULL);

-- Per channel a bug window from +1 to +4 minutes and a snipe at +2 minutes (channel local time)
INSERT INTO named_asset_schedule (namedAssetID, channelID, `start`, `end`, reconkey) VALUES
    (1, 1, NOW() + INTERVAL 1 MINUTE, NOW() + INTERVAL 4 MINUTE, NULL),
    (2, 1, NOW() + INTERVAL 2 MINUTE, NOW() + INTERVAL '2:10' MINUTE_SECOND, NULL),
    (1, 2, NOW() + INTERVAL 91 MINUTE, NOW() + INTERVAL 94 MINUTE, 'SPORTS-BUG-1'),
    (3, 2, NOW() + INTERVAL 92 MINUTE, NOW() + INTERVAL '92:15' MINUTE_SECOND, NULL),
    (1, 3, NOW() + INTERVAL 1 MINUTE, NOW() + INTERVAL 4 MINUTE, NULL),
    (5, 3, NOW() + INTERVAL 2 MINUTE, NOW() + INTERVAL '2:20' MINUTE_SECOND, NULL);
