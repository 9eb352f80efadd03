-- The schema of the ValneTix HS database file. Ids are assigned by the program (IdSequence);
-- column types are kept plain so that the same script runs on a PostgreSQL server.
--
-- Conventions every mapped table follows (see EntityMapper):
--   * ID BIGINT NOT NULL PRIMARY KEY, assigned by the unit of work from IdSequence;
--   * RowVersion BIGINT NOT NULL, raised by one at each update; an update or delete whose
--     RowVersion no longer matches is an optimistic concurrency conflict;
--   * a reference to another row is a BIGINT column named <Something>ID with a FOREIGN KEY;
--   * a table owned by a parent row (a tournament's events, referees...) has the parent's id in
--     a column named after the parent (TournamentID), with ON DELETE CASCADE;
--   * a list of values that belongs to a row (a person's memberships) has no ID: the parent's id,
--     an ItemIndex for its order, and the values.
-- Tables are created parents first: Database.Reset empties them in the reverse order.
-- Everything after the [ShippedData] marker is the data that ships with the program; Reset runs
-- that part again.

CREATE TABLE DatabaseInfo (
    Version INTEGER NOT NULL
);

CREATE TABLE IdSequence (
    TableName VARCHAR(64) NOT NULL PRIMARY KEY,
    NextID BIGINT NOT NULL
);

CREATE TABLE Country (
    ID BIGINT NOT NULL PRIMARY KEY,
    RowVersion BIGINT NOT NULL,
    Abbreviation VARCHAR(10) NOT NULL,
    Name VARCHAR(100) NOT NULL
);

CREATE TABLE Authority (
    ID BIGINT NOT NULL PRIMARY KEY,
    RowVersion BIGINT NOT NULL,
    Abbreviation VARCHAR(20) NOT NULL,
    Name VARCHAR(100) NOT NULL,
    UseFIERules BOOLEAN NOT NULL,
    CountryID BIGINT NULL REFERENCES Country (ID)
);

CREATE TABLE Division (
    ID BIGINT NOT NULL PRIMARY KEY,
    RowVersion BIGINT NOT NULL,
    AuthorityID BIGINT NULL REFERENCES Authority (ID),
    Abbreviation VARCHAR(20) NOT NULL,
    Name VARCHAR(100) NOT NULL
);

CREATE TABLE AgeLimit (
    ID BIGINT NOT NULL PRIMARY KEY,
    RowVersion BIGINT NOT NULL,
    Abbreviation VARCHAR(20) NOT NULL,
    Name VARCHAR(100) NOT NULL,
    ShortName VARCHAR(50) NOT NULL
);

CREATE TABLE FencingClub (
    ID BIGINT NOT NULL PRIMARY KEY,
    RowVersion BIGINT NOT NULL,
    Name VARCHAR(200) NOT NULL,
    Abbreviation VARCHAR(50) NOT NULL,
    Location VARCHAR(200) NOT NULL,
    MemberNum VARCHAR(50) NOT NULL,
    DivisionID BIGINT NULL REFERENCES Division (ID),
    CountryID BIGINT NULL REFERENCES Country (ID)
);

CREATE TABLE Person (
    ID BIGINT NOT NULL PRIMARY KEY,
    RowVersion BIGINT NOT NULL,
    FirstName VARCHAR(100) NOT NULL,
    MiddleName VARCHAR(100) NOT NULL,
    LastName VARCHAR(100) NOT NULL,
    Suffix VARCHAR(20) NOT NULL,
    NickName VARCHAR(100) NOT NULL,
    BirthDate TIMESTAMP NULL,
    IsMale BOOLEAN NOT NULL,
    IsLeftHanded BOOLEAN NOT NULL,
    Club1ID BIGINT NULL REFERENCES FencingClub (ID),
    Club2ID BIGINT NULL REFERENCES FencingClub (ID),
    DivisionID BIGINT NULL REFERENCES Division (ID),
    CountryID BIGINT NULL REFERENCES Country (ID)
);

CREATE INDEX IX_Person_LastName ON Person (LastName);

CREATE TABLE Membership (
    PersonID BIGINT NOT NULL REFERENCES Person (ID) ON DELETE CASCADE,
    ItemIndex INTEGER NOT NULL,
    AuthorityID BIGINT NOT NULL REFERENCES Authority (ID),
    MemberNum VARCHAR(50) NOT NULL,
    ExpirationDate TIMESTAMP NULL
);

CREATE INDEX IX_Membership_Person ON Membership (PersonID);
CREATE INDEX IX_Membership_Number ON Membership (AuthorityID, MemberNum);

CREATE TABLE Tournament (
    ID BIGINT NOT NULL PRIMARY KEY,
    RowVersion BIGINT NOT NULL,
    Name VARCHAR(200) NOT NULL,
    Location VARCHAR(200) NOT NULL,
    StartDate TIMESTAMP NOT NULL,
    EndDate TIMESTAMP NOT NULL,
    AuthorityID BIGINT NULL REFERENCES Authority (ID),
    Hidden BOOLEAN NOT NULL,
    Notes TEXT NOT NULL,
    BoutCommitteeChair VARCHAR(200) NOT NULL,
    BoutCommitteeStaff TEXT NOT NULL,
    RefereeAssigners TEXT NOT NULL,
    RegFee NUMERIC(10,2) NOT NULL
);

-- ---- Event model: point lists, events and their rounds ----
CREATE TABLE PointList (
    ID BIGINT NOT NULL PRIMARY KEY,
    RowVersion BIGINT NOT NULL,
    TournamentID BIGINT NOT NULL REFERENCES Tournament (ID) ON DELETE CASCADE,
    Name VARCHAR(100) NOT NULL,
    Abbreviation VARCHAR(20) NOT NULL
);

CREATE INDEX IX_PointList_Tournament ON PointList (TournamentID);

-- EventType, TeamType, Weapon, GenderMix, RatingLevel, Wheelchair and SeedStrategyType hold the
-- values of the model's enums; SeedStrategyType is NULL when the event has no seeding strategy.
CREATE TABLE FencingEvent (
    ID BIGINT NOT NULL PRIMARY KEY,
    RowVersion BIGINT NOT NULL,
    TournamentID BIGINT NOT NULL REFERENCES Tournament (ID) ON DELETE CASCADE,
    EventType INTEGER NOT NULL,
    TeamType INTEGER NOT NULL,
    AuthorityID BIGINT NULL REFERENCES Authority (ID),
    AltName VARCHAR(200) NOT NULL,
    Weapon INTEGER NOT NULL,
    GenderMix INTEGER NOT NULL,
    AgeLimitID BIGINT NULL REFERENCES AgeLimit (ID),
    RatingLevel INTEGER NULL,
    Wheelchair INTEGER NOT NULL,
    DateAndTime TIMESTAMP NOT NULL,
    RegDurationMinutes INTEGER NOT NULL,
    EntryFee DOUBLE PRECISION NOT NULL,
    EventClassification VARCHAR(50) NOT NULL,
    Notes TEXT NOT NULL,
    FormatID VARCHAR(50) NOT NULL,
    AutoFormat BOOLEAN NOT NULL,
    QualRuleID INTEGER NOT NULL,
    YouthCircuit BOOLEAN NOT NULL,
    Championship BOOLEAN NOT NULL,
    ScratchExcluded BOOLEAN NOT NULL,
    UseAflRules BOOLEAN NOT NULL,
    SeedStrategyType INTEGER NULL,
    SeedNumToProtect INTEGER NOT NULL,
    SeedPrimaryListID BIGINT NULL REFERENCES PointList (ID),
    SeedSecondaryListID BIGINT NULL REFERENCES PointList (ID),
    SeedFromEventID BIGINT NULL,
    RegistrationClosed BOOLEAN NOT NULL
);

CREATE INDEX IX_FencingEvent_Tournament ON FencingEvent (TournamentID);

-- RoundNum is the round's place in its event (0: the registration round); RoundType and
-- ElimType hold the values of the model's enums.
CREATE TABLE EventRound (
    ID BIGINT NOT NULL PRIMARY KEY,
    RowVersion BIGINT NOT NULL,
    FencingEventID BIGINT NOT NULL REFERENCES FencingEvent (ID) ON DELETE CASCADE,
    RoundNum INTEGER NOT NULL,
    RoundType INTEGER NOT NULL,
    ElimType INTEGER NOT NULL,
    Finished BOOLEAN NOT NULL,
    StartTime TIMESTAMP NULL
);

CREATE INDEX IX_EventRound_Event ON EventRound (FencingEventID);
-- ---- end of the event model ----

-- ---- People: a person's weapon and referee ratings, value lists of Person ----
-- Weapon holds the value of the model's Weapon enum. A weapon rating is a letter with its year
-- (Letter 'A'..'E', Rank 5..1) or, for numeric ratings, an empty Letter and the number in Rank;
-- a referee rating is its text and its place (Rank, 1 = lowest) in the authority's list.
CREATE TABLE PersonWeaponRating (
    PersonID BIGINT NOT NULL REFERENCES Person (ID) ON DELETE CASCADE,
    ItemIndex INTEGER NOT NULL,
    AuthorityID BIGINT NOT NULL REFERENCES Authority (ID),
    Weapon INTEGER NOT NULL,
    Letter VARCHAR(2) NOT NULL,
    RatingYear INTEGER NOT NULL,
    Rank INTEGER NOT NULL
);

CREATE INDEX IX_PersonWeaponRating_Person ON PersonWeaponRating (PersonID);

CREATE TABLE PersonRefRating (
    PersonID BIGINT NOT NULL REFERENCES Person (ID) ON DELETE CASCADE,
    ItemIndex INTEGER NOT NULL,
    AuthorityID BIGINT NOT NULL REFERENCES Authority (ID),
    Weapon INTEGER NOT NULL,
    Rank INTEGER NOT NULL,
    RankText VARCHAR(50) NOT NULL
);

CREATE INDEX IX_PersonRefRating_Person ON PersonRefRating (PersonID);
-- ---- end of people ----

-- ---- Point ranks: a fencer's rank or points in a weapon on a point list ----
-- Weapon holds the value of the model's Weapon enum; the person is the shared one of the people
-- database.
CREATE TABLE PointRank (
    ID BIGINT NOT NULL PRIMARY KEY,
    RowVersion BIGINT NOT NULL,
    PointListID BIGINT NOT NULL REFERENCES PointList (ID) ON DELETE CASCADE,
    PersonID BIGINT NOT NULL REFERENCES Person (ID) ON DELETE CASCADE,
    Weapon INTEGER NOT NULL,
    RankValue DOUBLE PRECISION NOT NULL
);

CREATE INDEX IX_PointRank_PointList ON PointRank (PointListID);
CREATE INDEX IX_PointRank_Person ON PointRank (PersonID);
-- ---- end of point ranks ----

-- ---- Registration: competitors, team members, fees, notes, logs ----
-- A competitor is a fencer (IsTeam false: PersonID, MaskNum and the fencer's rating and point
-- list values as the event took them) or a team (IsTeam true: the Team* columns and its
-- members in EventFencer). CheckInState holds the value of the model's CheckInState enum.
CREATE TABLE Competitor (
    ID BIGINT NOT NULL PRIMARY KEY,
    RowVersion BIGINT NOT NULL,
    FencingEventID BIGINT NOT NULL REFERENCES FencingEvent (ID) ON DELETE CASCADE,
    IsTeam BOOLEAN NOT NULL,
    CheckInState INTEGER NOT NULL,
    EventFeePaid DOUBLE PRECISION NOT NULL,
    PreQualified BOOLEAN NOT NULL,
    PersonID BIGINT NULL REFERENCES Person (ID),
    MaskNum VARCHAR(20) NOT NULL,
    Rated BOOLEAN NOT NULL,
    RatingLetter VARCHAR(2) NOT NULL,
    RatingYear INTEGER NOT NULL,
    RatingRank INTEGER NOT NULL,
    PrimaryRank DOUBLE PRECISION NOT NULL,
    SecondaryRank DOUBLE PRECISION NOT NULL,
    TeamName VARCHAR(200) NOT NULL,
    Captain VARCHAR(200) NOT NULL,
    Club1ID BIGINT NULL REFERENCES FencingClub (ID),
    DivisionID BIGINT NULL REFERENCES Division (ID),
    CountryID BIGINT NULL REFERENCES Country (ID),
    TeamPoints DOUBLE PRECISION NOT NULL,
    TeamRank DOUBLE PRECISION NOT NULL,
    RegFeePaid DOUBLE PRECISION NOT NULL,
    RegNotes TEXT NOT NULL
);

CREATE INDEX IX_Competitor_Event ON Competitor (FencingEventID);
CREATE INDEX IX_Competitor_Person ON Competitor (PersonID);

-- A member of a team, in the team's order (Position).
CREATE TABLE EventFencer (
    ID BIGINT NOT NULL PRIMARY KEY,
    RowVersion BIGINT NOT NULL,
    TeamID BIGINT NOT NULL REFERENCES Competitor (ID) ON DELETE CASCADE,
    Position INTEGER NOT NULL,
    PersonID BIGINT NOT NULL REFERENCES Person (ID),
    IsStarter BOOLEAN NOT NULL,
    Rated BOOLEAN NOT NULL,
    RatingLetter VARCHAR(2) NOT NULL,
    RatingYear INTEGER NOT NULL,
    RatingRank INTEGER NOT NULL,
    PrimaryRank DOUBLE PRECISION NOT NULL
);

CREATE INDEX IX_EventFencer_Team ON EventFencer (TeamID);

CREATE TABLE EventTimeMark (
    FencingEventID BIGINT NOT NULL REFERENCES FencingEvent (ID) ON DELETE CASCADE,
    ItemIndex INTEGER NOT NULL,
    MarkTime TIMESTAMP NOT NULL,
    MarkText VARCHAR(200) NOT NULL
);

CREATE INDEX IX_EventTimeMark_Event ON EventTimeMark (FencingEventID);

CREATE TABLE TournamentRegistration (
    TournamentID BIGINT NOT NULL REFERENCES Tournament (ID) ON DELETE CASCADE,
    ItemIndex INTEGER NOT NULL,
    PersonID BIGINT NOT NULL REFERENCES Person (ID) ON DELETE CASCADE,
    FeePaid DOUBLE PRECISION NOT NULL,
    Notes TEXT NOT NULL
);

CREATE INDEX IX_TournamentRegistration_Tournament ON TournamentRegistration (TournamentID);

-- Field holds the value of the model's PersonChangeField enum.
CREATE TABLE PersonChange (
    TournamentID BIGINT NOT NULL REFERENCES Tournament (ID) ON DELETE CASCADE,
    ItemIndex INTEGER NOT NULL,
    PersonID BIGINT NOT NULL REFERENCES Person (ID) ON DELETE CASCADE,
    Field INTEGER NOT NULL,
    OldValue VARCHAR(200) NOT NULL,
    NewValue VARCHAR(200) NOT NULL,
    ChangeTime TIMESTAMP NOT NULL
);

CREATE INDEX IX_PersonChange_Tournament ON PersonChange (TournamentID);
-- ---- end of registration ----

-- ---- Running an event: the final places a results round keeps ----
-- A fencer's rating before the event's award (Old*) and the one awarded (New*), when Has* is set.
CREATE TABLE EventFinalResult (
    RoundID BIGINT NOT NULL REFERENCES EventRound (ID) ON DELETE CASCADE,
    ItemIndex INTEGER NOT NULL,
    IsTeam BOOLEAN NOT NULL,
    CompetitorID BIGINT NOT NULL REFERENCES Competitor (ID) ON DELETE CASCADE,
    FinalPlace INTEGER NOT NULL,
    BlackCarded BOOLEAN NOT NULL,
    ScratchedNoShow BOOLEAN NOT NULL,
    EarnedQualification BOOLEAN NOT NULL,
    QualificationString VARCHAR(100) NOT NULL,
    HasOldRating BOOLEAN NOT NULL,
    OldRatingWeapon INTEGER NOT NULL,
    OldRatingLetter VARCHAR(2) NOT NULL,
    OldRatingYear INTEGER NOT NULL,
    OldRatingRank INTEGER NOT NULL,
    OldRatingAuthorityID BIGINT NULL REFERENCES Authority (ID),
    HasNewRating BOOLEAN NOT NULL,
    NewRatingWeapon INTEGER NOT NULL,
    NewRatingLetter VARCHAR(2) NOT NULL,
    NewRatingYear INTEGER NOT NULL,
    NewRatingRank INTEGER NOT NULL,
    NewRatingAuthorityID BIGINT NULL REFERENCES Authority (ID)
);

-- The changes to an event put on record under FIE rules; ChangeType holds the model's
-- FIEChangeType, Changes and Reason their lines.
CREATE TABLE EventFIEChange (
    FencingEventID BIGINT NOT NULL REFERENCES FencingEvent (ID) ON DELETE CASCADE,
    ItemIndex INTEGER NOT NULL,
    ChangeType INTEGER NOT NULL,
    ChangeTime TIMESTAMP NOT NULL,
    Changes TEXT NOT NULL,
    Reason TEXT NOT NULL
);
-- ---- end of running an event ----

-- ---- Referees: a tournament's referees and the referees of each round ----
-- A referee is a person of the people database refereeing at the tournament, with the clubs,
-- division, country and ratings the tournament took; a rating is its rank in the authority's
-- list (0: unrated) and its text.
CREATE TABLE Referee (
    ID BIGINT NOT NULL PRIMARY KEY,
    RowVersion BIGINT NOT NULL,
    TournamentID BIGINT NOT NULL REFERENCES Tournament (ID) ON DELETE CASCADE,
    PersonID BIGINT NOT NULL REFERENCES Person (ID),
    Club1ID BIGINT NULL REFERENCES FencingClub (ID),
    Club2ID BIGINT NULL REFERENCES FencingClub (ID),
    DivisionID BIGINT NULL REFERENCES Division (ID),
    CountryID BIGINT NULL REFERENCES Country (ID),
    FoilRank INTEGER NOT NULL,
    FoilRating VARCHAR(50) NOT NULL,
    EpeeRank INTEGER NOT NULL,
    EpeeRating VARCHAR(50) NOT NULL,
    SaberRank INTEGER NOT NULL,
    SaberRating VARCHAR(50) NOT NULL
);

CREATE INDEX IX_Referee_Tournament ON Referee (TournamentID);

CREATE TABLE RoundReferee (
    EventRoundID BIGINT NOT NULL REFERENCES EventRound (ID) ON DELETE CASCADE,
    ItemIndex INTEGER NOT NULL,
    RefereeID BIGINT NOT NULL REFERENCES Referee (ID) ON DELETE CASCADE
);

CREATE INDEX IX_RoundReferee_Round ON RoundReferee (EventRoundID);
-- ---- end of referees ----
-- ---- Dual meets: the teams of a dual-meet round, its matches (one a weapon) and
-- their nine bouts. Weapon holds the value of the model's Weapon enum; a score not entered is -1;
-- HomePosition and AwayPosition are the fencers' places (0-2) in their teams.
ALTER TABLE EventRound ADD COLUMN DualTeam1IsHome BOOLEAN NOT NULL DEFAULT TRUE;
ALTER TABLE EventRound ADD COLUMN DualHomeTimeouts INTEGER NOT NULL DEFAULT 0;
ALTER TABLE EventRound ADD COLUMN DualAwayTimeouts INTEGER NOT NULL DEFAULT 0;

CREATE TABLE DualMeetMatch (
    ID BIGINT NOT NULL PRIMARY KEY,
    RowVersion BIGINT NOT NULL,
    RoundID BIGINT NOT NULL REFERENCES EventRound (ID) ON DELETE CASCADE,
    Team1ID BIGINT NULL REFERENCES Competitor (ID) ON DELETE SET NULL,
    Team2ID BIGINT NULL REFERENCES Competitor (ID) ON DELETE SET NULL,
    Weapon INTEGER NOT NULL,
    StripNum VARCHAR(20) NOT NULL,
    RefereeID BIGINT NULL REFERENCES Referee (ID) ON DELETE SET NULL,
    UseLetters BOOLEAN NOT NULL
);

CREATE INDEX IX_DualMeetMatch_Round ON DualMeetMatch (RoundID);

CREATE TABLE DualMeetEncounter (
    ID BIGINT NOT NULL PRIMARY KEY,
    RowVersion BIGINT NOT NULL,
    MatchID BIGINT NOT NULL REFERENCES DualMeetMatch (ID) ON DELETE CASCADE,
    EncounterNum INTEGER NOT NULL,
    HomePosition INTEGER NOT NULL,
    AwayPosition INTEGER NOT NULL,
    HomeFencerID BIGINT NULL REFERENCES EventFencer (ID) ON DELETE SET NULL,
    AwayFencerID BIGINT NULL REFERENCES EventFencer (ID) ON DELETE SET NULL,
    HomeScore INTEGER NOT NULL,
    AwayScore INTEGER NOT NULL
);

CREATE INDEX IX_DualMeetEncounter_Match ON DualMeetEncounter (MatchID);

-- ---- end of dual meets ----
-- ---- Pools: a pool round's settings, its seeding, pools, their competitors and bouts ----
-- Options and sizes of a pool round (NULL/0 in the other rounds' rows). TeammateType holds the
-- model's AffiliationType.
ALTER TABLE EventRound ADD COLUMN PoolMaxScore INTEGER NULL;
ALTER TABLE EventRound ADD COLUMN PoolPromotePercent INTEGER NULL;
ALTER TABLE EventRound ADD COLUMN PoolNumToPromote INTEGER NULL;
ALTER TABLE EventRound ADD COLUMN PoolSetupComplete BOOLEAN NULL;
ALTER TABLE EventRound ADD COLUMN PoolLayoutLog TEXT NULL;
ALTER TABLE EventRound ADD COLUMN PoolMinSize INTEGER NULL;
ALTER TABLE EventRound ADD COLUMN PoolMaxSize INTEGER NULL;
ALTER TABLE EventRound ADD COLUMN PoolMinClub BOOLEAN NULL;
ALTER TABLE EventRound ADD COLUMN PoolMinClub2 BOOLEAN NULL;
ALTER TABLE EventRound ADD COLUMN PoolMinDivision BOOLEAN NULL;
ALTER TABLE EventRound ADD COLUMN PoolMinCountry BOOLEAN NULL;
ALTER TABLE EventRound ADD COLUMN PoolNumShark INTEGER NULL;
ALTER TABLE EventRound ADD COLUMN PoolGrouped BOOLEAN NULL;
ALTER TABLE EventRound ADD COLUMN PoolRandomize BOOLEAN NULL;
ALTER TABLE EventRound ADD COLUMN PoolTeammateType INTEGER NULL;

-- A pool round's competitors in seed order (rounds are written before competitors, so no
-- foreign key on the competitor).
CREATE TABLE PoolRoundSeeding (
    EventRoundID BIGINT NOT NULL REFERENCES EventRound (ID) ON DELETE CASCADE,
    ItemIndex INTEGER NOT NULL,
    CompetitorID BIGINT NOT NULL
);

CREATE INDEX IX_PoolRoundSeeding_Round ON PoolRoundSeeding (EventRoundID);

CREATE TABLE Pool (
    ID BIGINT NOT NULL PRIMARY KEY,
    RowVersion BIGINT NOT NULL,
    EventRoundID BIGINT NOT NULL REFERENCES EventRound (ID) ON DELETE CASCADE,
    PoolNum INTEGER NOT NULL,
    QuickID INTEGER NOT NULL,
    StripNum VARCHAR(20) NOT NULL,
    ScheduledTime TIMESTAMP NULL,
    Referee1ID BIGINT NULL REFERENCES Referee (ID),
    Referee2ID BIGINT NULL REFERENCES Referee (ID),
    TeammateOrder BOOLEAN NOT NULL,
    WheelchairOrder BOOLEAN NOT NULL,
    ScoresVerified BOOLEAN NOT NULL
);

CREATE INDEX IX_Pool_Round ON Pool (EventRoundID);

-- A pool's competitors in pool order; WDXReason holds the model's enum (NULL: fencing).
CREATE TABLE PoolCompetitor (
    PoolID BIGINT NOT NULL REFERENCES Pool (ID) ON DELETE CASCADE,
    ItemIndex INTEGER NOT NULL,
    CompetitorID BIGINT NOT NULL REFERENCES Competitor (ID),
    WDXReason INTEGER NULL
);

CREATE INDEX IX_PoolCompetitor_Pool ON PoolCompetitor (PoolID);

CREATE TABLE PoolBout (
    ID BIGINT NOT NULL PRIMARY KEY,
    RowVersion BIGINT NOT NULL,
    PoolID BIGINT NOT NULL REFERENCES Pool (ID) ON DELETE CASCADE,
    Competitor1ID BIGINT NOT NULL REFERENCES Competitor (ID),
    Competitor2ID BIGINT NOT NULL REFERENCES Competitor (ID),
    Score1 INTEGER NULL,
    Score2 INTEGER NULL,
    Victory1 BOOLEAN NOT NULL,
    StripNum VARCHAR(20) NOT NULL,
    -- An ABC team pool bout's three bouts (ABCMatch true): each score NULL until entered, and
    -- ABCVictory* true when side A (Competitor1) won that letter's bout.
    ABCMatch BOOLEAN NOT NULL,
    ABCQuickID INTEGER NOT NULL,
    ABCScoreAA INTEGER NULL, ABCScoreBA INTEGER NULL, ABCVictoryA BOOLEAN NOT NULL,
    ABCScoreAB INTEGER NULL, ABCScoreBB INTEGER NULL, ABCVictoryB BOOLEAN NOT NULL,
    ABCScoreAC INTEGER NULL, ABCScoreBC INTEGER NULL, ABCVictoryC BOOLEAN NOT NULL
);

CREATE INDEX IX_PoolBout_Pool ON PoolBout (PoolID);

-- ---- end of pools ----

-- ---- Direct elimination: trees, tables and bouts of elimination rounds ----
-- ElimNumByes: the top seeds who skip the round; ScoreSheet holds the model's ScoreSheetType.
ALTER TABLE EventRound ADD COLUMN ElimNumByes INTEGER NOT NULL DEFAULT 0;
ALTER TABLE EventRound ADD COLUMN ScoreSheet INTEGER NOT NULL DEFAULT 0;

-- The round's seeding, best first. CompetitorID has no foreign key: rounds are written before
-- the competitors of their event.
CREATE TABLE ElimRoundSeed (
    RoundID BIGINT NOT NULL REFERENCES EventRound (ID) ON DELETE CASCADE,
    ItemIndex INTEGER NOT NULL,
    CompetitorID BIGINT NOT NULL
);

CREATE INDEX IX_ElimRoundSeed_Round ON ElimRoundSeed (RoundID);

CREATE TABLE ElimTree (
    ID BIGINT NOT NULL PRIMARY KEY,
    RowVersion BIGINT NOT NULL,
    RoundID BIGINT NOT NULL REFERENCES EventRound (ID) ON DELETE CASCADE,
    TreeNum INTEGER NOT NULL,
    TreeSize INTEGER NOT NULL,
    EndSize INTEGER NOT NULL
);

CREATE INDEX IX_ElimTree_Round ON ElimTree (RoundID);

-- The strip settings of a table as AssignElimStripsForm last applied them (PartStrips: 8
-- strips joined with '|').
CREATE TABLE ElimTable (
    ID BIGINT NOT NULL PRIMARY KEY,
    RowVersion BIGINT NOT NULL,
    TreeID BIGINT NOT NULL REFERENCES ElimTree (ID) ON DELETE CASCADE,
    TableNum INTEGER NOT NULL,
    TableSize INTEGER NOT NULL,
    NumParts INTEGER NOT NULL,
    NumPartsByBout INTEGER NOT NULL,
    NumPartsByPart INTEGER NOT NULL,
    StartTime TIMESTAMP NULL,
    BoutDelayMins INTEGER NOT NULL,
    BoutStrips VARCHAR(200) NOT NULL,
    CycleByStrip BOOLEAN NOT NULL,
    CascadeTo8 BOOLEAN NOT NULL,
    PartStrips VARCHAR(200) NOT NULL
);

CREATE INDEX IX_ElimTable_Tree ON ElimTable (TreeID);

-- TopScores/BottomScores: one score a part, "15V" or "12D", joined with ','; empty until
-- fenced. TopWDX/BottomWDX hold the model's WDXReason, NULL when the side did not leave.
CREATE TABLE ElimBout (
    ID BIGINT NOT NULL PRIMARY KEY,
    RowVersion BIGINT NOT NULL,
    TableID BIGINT NOT NULL REFERENCES ElimTable (ID) ON DELETE CASCADE,
    BoutIndex INTEGER NOT NULL,
    Competitor1ID BIGINT NULL REFERENCES Competitor (ID),
    Competitor2ID BIGINT NULL REFERENCES Competitor (ID),
    TopScores VARCHAR(40) NOT NULL,
    BottomScores VARCHAR(40) NOT NULL,
    TopWDX INTEGER NULL,
    BottomWDX INTEGER NULL,
    Referee1ID BIGINT NULL REFERENCES Referee (ID),
    Referee2ID BIGINT NULL REFERENCES Referee (ID),
    Referee3ID BIGINT NULL REFERENCES Referee (ID),
    Referee4ID BIGINT NULL REFERENCES Referee (ID),
    StripNum VARCHAR(20) NOT NULL,
    StartTime TIMESTAMP NULL,
    IsPrinted BOOLEAN NOT NULL,
    OnStrip BOOLEAN NOT NULL,
    NoSignature1 BOOLEAN NOT NULL,
    NoSignature2 BOOLEAN NOT NULL,
    NoSignature3 BOOLEAN NOT NULL,
    NoSignature4 BOOLEAN NOT NULL
);

CREATE INDEX IX_ElimBout_Table ON ElimBout (TableID);
-- ---- end of direct elimination ----

-- ---- Team matches: the relay match of a DE or pool team bout (it owns it), the
-- fencers in places 1-6 and the alternates; its nine legs, with the running totals (-1: not
-- fenced).
CREATE TABLE TeamMatch (
    ID BIGINT NOT NULL PRIMARY KEY,
    RowVersion BIGINT NOT NULL,
    ElimBoutID BIGINT NULL REFERENCES ElimBout (ID) ON DELETE CASCADE,
    PoolBoutID BIGINT NULL REFERENCES PoolBout (ID) ON DELETE CASCADE,
    QuickID INTEGER NOT NULL,
    TeamAID BIGINT NULL REFERENCES Competitor (ID) ON DELETE SET NULL,
    TeamBID BIGINT NULL REFERENCES Competitor (ID) ON DELETE SET NULL,
    Fencer1ID BIGINT NULL REFERENCES EventFencer (ID) ON DELETE SET NULL,
    Fencer2ID BIGINT NULL REFERENCES EventFencer (ID) ON DELETE SET NULL,
    Fencer3ID BIGINT NULL REFERENCES EventFencer (ID) ON DELETE SET NULL,
    Fencer4ID BIGINT NULL REFERENCES EventFencer (ID) ON DELETE SET NULL,
    Fencer5ID BIGINT NULL REFERENCES EventFencer (ID) ON DELETE SET NULL,
    Fencer6ID BIGINT NULL REFERENCES EventFencer (ID) ON DELETE SET NULL,
    AlternateAID BIGINT NULL REFERENCES EventFencer (ID) ON DELETE SET NULL,
    AlternateBID BIGINT NULL REFERENCES EventFencer (ID) ON DELETE SET NULL
);

CREATE TABLE TeamEncounter (
    TeamMatchID BIGINT NOT NULL REFERENCES TeamMatch (ID) ON DELETE CASCADE,
    ItemIndex INTEGER NOT NULL,
    FencerAID BIGINT NULL REFERENCES EventFencer (ID) ON DELETE SET NULL,
    FencerBID BIGINT NULL REFERENCES EventFencer (ID) ON DELETE SET NULL,
    ANum INTEGER NOT NULL,
    BNum INTEGER NOT NULL,
    AScore INTEGER NOT NULL,
    BScore INTEGER NOT NULL
);

CREATE INDEX IX_TeamEncounter_Match ON TeamEncounter (TeamMatchID);

CREATE INDEX IX_TeamMatch_ElimBout ON TeamMatch (ElimBoutID);
CREATE INDEX IX_TeamMatch_PoolBout ON TeamMatch (PoolBoutID);
-- ---- end of team matches ----

-- ---- Server mode: a pool bout's team match, added once TeamMatch exists, since a
-- PostgreSQL server does not take a reference to a table made later.
ALTER TABLE PoolBout ADD COLUMN TeamMatchID BIGINT NULL REFERENCES TeamMatch (ID) ON DELETE SET NULL;
-- ---- end of server mode ----

-- ---- Live results feeds: a tournament's feeds and the events each publishes ----
-- OmittedItems and DisplayOptions hold the model's FeedItemType and FeedDisplayOption flags,
-- AnnouncementPriority its Priority.
CREATE TABLE Feed (
    ID BIGINT NOT NULL PRIMARY KEY,
    RowVersion BIGINT NOT NULL,
    TournamentID BIGINT NOT NULL REFERENCES Tournament (ID) ON DELETE CASCADE,
    Name VARCHAR(100) NOT NULL,
    OmittedItems INTEGER NOT NULL,
    DisplayOptions INTEGER NOT NULL,
    AnnouncementMessage TEXT NOT NULL,
    AnnouncementPriority INTEGER NOT NULL,
    AnnouncementOffTime TIMESTAMP NOT NULL
);

CREATE INDEX IX_Feed_Tournament ON Feed (TournamentID);

CREATE TABLE FeedEvent (
    FeedID BIGINT NOT NULL REFERENCES Feed (ID) ON DELETE CASCADE,
    ItemIndex INTEGER NOT NULL,
    FencingEventID BIGINT NOT NULL REFERENCES FencingEvent (ID) ON DELETE CASCADE
);

CREATE INDEX IX_FeedEvent_Feed ON FeedEvent (FeedID);
-- ---- end of live results feeds ----

-- [ShippedData]
-- Countries by their IOC three-letter codes.
INSERT INTO Country (ID, RowVersion, Abbreviation, Name) VALUES
    (1, 1, 'AFG', 'Afghanistan'),
    (2, 1, 'ALB', 'Albania'),
    (3, 1, 'ALG', 'Algeria'),
    (4, 1, 'AND', 'Andorra'),
    (5, 1, 'ANG', 'Angola'),
    (6, 1, 'ANT', 'Antigua and Barbuda'),
    (7, 1, 'ARG', 'Argentina'),
    (8, 1, 'ARM', 'Armenia'),
    (9, 1, 'ARU', 'Aruba'),
    (10, 1, 'ASA', 'American Samoa'),
    (11, 1, 'AUS', 'Australia'),
    (12, 1, 'AUT', 'Austria'),
    (13, 1, 'AZE', 'Azerbaijan'),
    (14, 1, 'BAH', 'Bahamas'),
    (15, 1, 'BAN', 'Bangladesh'),
    (16, 1, 'BAR', 'Barbados'),
    (17, 1, 'BDI', 'Burundi'),
    (18, 1, 'BEL', 'Belgium'),
    (19, 1, 'BEN', 'Benin'),
    (20, 1, 'BER', 'Bermuda'),
    (21, 1, 'BHU', 'Bhutan'),
    (22, 1, 'BIH', 'Bosnia and Herzegovina'),
    (23, 1, 'BIZ', 'Belize'),
    (24, 1, 'BLR', 'Belarus'),
    (25, 1, 'BOL', 'Bolivia'),
    (26, 1, 'BOT', 'Botswana'),
    (27, 1, 'BRA', 'Brazil'),
    (28, 1, 'BRN', 'Bahrain'),
    (29, 1, 'BRU', 'Brunei'),
    (30, 1, 'BUL', 'Bulgaria'),
    (31, 1, 'BUR', 'Burkina Faso'),
    (32, 1, 'CAF', 'Central African Republic'),
    (33, 1, 'CAM', 'Cambodia'),
    (34, 1, 'CAN', 'Canada'),
    (35, 1, 'CAY', 'Cayman Islands'),
    (36, 1, 'CGO', 'Congo'),
    (37, 1, 'CHA', 'Chad'),
    (38, 1, 'CHI', 'Chile'),
    (39, 1, 'CHN', 'China'),
    (40, 1, 'CIV', 'Cote d''Ivoire'),
    (41, 1, 'CMR', 'Cameroon'),
    (42, 1, 'COD', 'Democratic Republic of the Congo'),
    (43, 1, 'COK', 'Cook Islands'),
    (44, 1, 'COL', 'Colombia'),
    (45, 1, 'COM', 'Comoros'),
    (46, 1, 'CPV', 'Cape Verde'),
    (47, 1, 'CRC', 'Costa Rica'),
    (48, 1, 'CRO', 'Croatia'),
    (49, 1, 'CUB', 'Cuba'),
    (50, 1, 'CYP', 'Cyprus'),
    (51, 1, 'CZE', 'Czech Republic'),
    (52, 1, 'DEN', 'Denmark'),
    (53, 1, 'DJI', 'Djibouti'),
    (54, 1, 'DMA', 'Dominica'),
    (55, 1, 'DOM', 'Dominican Republic'),
    (56, 1, 'ECU', 'Ecuador'),
    (57, 1, 'EGY', 'Egypt'),
    (58, 1, 'ERI', 'Eritrea'),
    (59, 1, 'ESA', 'El Salvador'),
    (60, 1, 'ESP', 'Spain'),
    (61, 1, 'EST', 'Estonia'),
    (62, 1, 'ETH', 'Ethiopia'),
    (63, 1, 'FIJ', 'Fiji'),
    (64, 1, 'FIN', 'Finland'),
    (65, 1, 'FRA', 'France'),
    (66, 1, 'FSM', 'Micronesia'),
    (67, 1, 'GAB', 'Gabon'),
    (68, 1, 'GAM', 'Gambia'),
    (69, 1, 'GBR', 'Great Britain'),
    (70, 1, 'GBS', 'Guinea-Bissau'),
    (71, 1, 'GEO', 'Georgia'),
    (72, 1, 'GEQ', 'Equatorial Guinea'),
    (73, 1, 'GER', 'Germany'),
    (74, 1, 'GHA', 'Ghana'),
    (75, 1, 'GRE', 'Greece'),
    (76, 1, 'GRN', 'Grenada'),
    (77, 1, 'GUA', 'Guatemala'),
    (78, 1, 'GUI', 'Guinea'),
    (79, 1, 'GUM', 'Guam'),
    (80, 1, 'GUY', 'Guyana'),
    (81, 1, 'HAI', 'Haiti'),
    (82, 1, 'HKG', 'Hong Kong'),
    (83, 1, 'HON', 'Honduras'),
    (84, 1, 'HUN', 'Hungary'),
    (85, 1, 'INA', 'Indonesia'),
    (86, 1, 'IND', 'India'),
    (87, 1, 'IRI', 'Iran'),
    (88, 1, 'IRL', 'Ireland'),
    (89, 1, 'IRQ', 'Iraq'),
    (90, 1, 'ISL', 'Iceland'),
    (91, 1, 'ISR', 'Israel'),
    (92, 1, 'ISV', 'Virgin Islands'),
    (93, 1, 'ITA', 'Italy'),
    (94, 1, 'IVB', 'British Virgin Islands'),
    (95, 1, 'JAM', 'Jamaica'),
    (96, 1, 'JOR', 'Jordan'),
    (97, 1, 'JPN', 'Japan'),
    (98, 1, 'KAZ', 'Kazakhstan'),
    (99, 1, 'KEN', 'Kenya'),
    (100, 1, 'KGZ', 'Kyrgyzstan'),
    (101, 1, 'KIR', 'Kiribati'),
    (102, 1, 'KOR', 'Korea'),
    (103, 1, 'KOS', 'Kosovo'),
    (104, 1, 'KSA', 'Saudi Arabia'),
    (105, 1, 'KUW', 'Kuwait'),
    (106, 1, 'LAO', 'Laos'),
    (107, 1, 'LAT', 'Latvia'),
    (108, 1, 'LBA', 'Libya'),
    (109, 1, 'LBN', 'Lebanon'),
    (110, 1, 'LBR', 'Liberia'),
    (111, 1, 'LCA', 'Saint Lucia'),
    (112, 1, 'LES', 'Lesotho'),
    (113, 1, 'LIE', 'Liechtenstein'),
    (114, 1, 'LTU', 'Lithuania'),
    (115, 1, 'LUX', 'Luxembourg'),
    (116, 1, 'MAD', 'Madagascar'),
    (117, 1, 'MAR', 'Morocco'),
    (118, 1, 'MAS', 'Malaysia'),
    (119, 1, 'MAW', 'Malawi'),
    (120, 1, 'MDA', 'Moldova'),
    (121, 1, 'MDV', 'Maldives'),
    (122, 1, 'MEX', 'Mexico'),
    (123, 1, 'MGL', 'Mongolia'),
    (124, 1, 'MHL', 'Marshall Islands'),
    (125, 1, 'MKD', 'North Macedonia'),
    (126, 1, 'MLI', 'Mali'),
    (127, 1, 'MLT', 'Malta'),
    (128, 1, 'MNE', 'Montenegro'),
    (129, 1, 'MON', 'Monaco'),
    (130, 1, 'MOZ', 'Mozambique'),
    (131, 1, 'MRI', 'Mauritius'),
    (132, 1, 'MTN', 'Mauritania'),
    (133, 1, 'MYA', 'Myanmar'),
    (134, 1, 'NAM', 'Namibia'),
    (135, 1, 'NCA', 'Nicaragua'),
    (136, 1, 'NED', 'Netherlands'),
    (137, 1, 'NEP', 'Nepal'),
    (138, 1, 'NGR', 'Nigeria'),
    (139, 1, 'NIG', 'Niger'),
    (140, 1, 'NOR', 'Norway'),
    (141, 1, 'NRU', 'Nauru'),
    (142, 1, 'NZL', 'New Zealand'),
    (143, 1, 'OMA', 'Oman'),
    (144, 1, 'PAK', 'Pakistan'),
    (145, 1, 'PAN', 'Panama'),
    (146, 1, 'PAR', 'Paraguay'),
    (147, 1, 'PER', 'Peru'),
    (148, 1, 'PHI', 'Philippines'),
    (149, 1, 'PLE', 'Palestine'),
    (150, 1, 'PLW', 'Palau'),
    (151, 1, 'PNG', 'Papua New Guinea'),
    (152, 1, 'POL', 'Poland'),
    (153, 1, 'POR', 'Portugal'),
    (154, 1, 'PRK', 'DPR Korea'),
    (155, 1, 'PUR', 'Puerto Rico'),
    (156, 1, 'QAT', 'Qatar'),
    (157, 1, 'ROU', 'Romania'),
    (158, 1, 'RSA', 'South Africa'),
    (159, 1, 'RUS', 'Russia'),
    (160, 1, 'RWA', 'Rwanda'),
    (161, 1, 'SAM', 'Samoa'),
    (162, 1, 'SEN', 'Senegal'),
    (163, 1, 'SEY', 'Seychelles'),
    (164, 1, 'SGP', 'Singapore'),
    (165, 1, 'SKN', 'Saint Kitts and Nevis'),
    (166, 1, 'SLE', 'Sierra Leone'),
    (167, 1, 'SLO', 'Slovenia'),
    (168, 1, 'SMR', 'San Marino'),
    (169, 1, 'SOL', 'Solomon Islands'),
    (170, 1, 'SOM', 'Somalia'),
    (171, 1, 'SRB', 'Serbia'),
    (172, 1, 'SRI', 'Sri Lanka'),
    (173, 1, 'SSD', 'South Sudan'),
    (174, 1, 'STP', 'Sao Tome and Principe'),
    (175, 1, 'SUD', 'Sudan'),
    (176, 1, 'SUI', 'Switzerland'),
    (177, 1, 'SUR', 'Suriname'),
    (178, 1, 'SVK', 'Slovakia'),
    (179, 1, 'SWE', 'Sweden'),
    (180, 1, 'SWZ', 'Eswatini'),
    (181, 1, 'SYR', 'Syria'),
    (182, 1, 'TAN', 'Tanzania'),
    (183, 1, 'TGA', 'Tonga'),
    (184, 1, 'THA', 'Thailand'),
    (185, 1, 'TJK', 'Tajikistan'),
    (186, 1, 'TKM', 'Turkmenistan'),
    (187, 1, 'TLS', 'Timor-Leste'),
    (188, 1, 'TOG', 'Togo'),
    (189, 1, 'TPE', 'Chinese Taipei'),
    (190, 1, 'TTO', 'Trinidad and Tobago'),
    (191, 1, 'TUN', 'Tunisia'),
    (192, 1, 'TUR', 'Turkey'),
    (193, 1, 'TUV', 'Tuvalu'),
    (194, 1, 'UAE', 'United Arab Emirates'),
    (195, 1, 'UGA', 'Uganda'),
    (196, 1, 'UKR', 'Ukraine'),
    (197, 1, 'URU', 'Uruguay'),
    (198, 1, 'USA', 'United States'),
    (199, 1, 'UZB', 'Uzbekistan'),
    (200, 1, 'VAN', 'Vanuatu'),
    (201, 1, 'VEN', 'Venezuela'),
    (202, 1, 'VIE', 'Vietnam'),
    (203, 1, 'VIN', 'Saint Vincent and the Grenadines'),
    (204, 1, 'YEM', 'Yemen'),
    (205, 1, 'ZAM', 'Zambia'),
    (206, 1, 'ZIM', 'Zimbabwe');

-- Authorities; NJSIAA is the startup default.
INSERT INTO Authority (ID, RowVersion, Abbreviation, Name, UseFIERules, CountryID) VALUES
    (1, 1, 'NJSIAA', 'New Jersey State Interscholastic Athletic Association', FALSE, 198),
    (2, 1, 'USFA', 'USA Fencing', FALSE, 198),
    (3, 1, 'FIE', 'Federation Internationale d''Escrime', TRUE, NULL),
    (4, 1, 'CFF', 'Canadian Fencing Federation', TRUE, 34),
    (5, 1, 'NCAA', 'National Collegiate Athletic Association', FALSE, 198);

-- Divisions: the USA Fencing divisions and the CFF provinces and territories.
INSERT INTO Division (ID, RowVersion, AuthorityID, Abbreviation, Name) VALUES
    (1, 1, 2, 'AL', 'Alabama'),
    (2, 1, 2, 'AK', 'Alaska'),
    (3, 1, 2, 'AZ', 'Arizona'),
    (4, 1, 2, 'BORDERTX', 'Border Texas'),
    (5, 1, 2, 'CAPITOL', 'Capitol'),
    (6, 1, 2, 'CENTRALCA', 'Central California'),
    (7, 1, 2, 'CENTRALFL', 'Central Florida'),
    (8, 1, 2, 'CENTRALPA', 'Central Pennsylvania'),
    (9, 1, 2, 'CO', 'Colorado'),
    (10, 1, 2, 'COLUMBUSOH', 'Columbus OH'),
    (11, 1, 2, 'CT', 'Connecticut'),
    (12, 1, 2, 'GA', 'Georgia'),
    (13, 1, 2, 'GOLDCOAST', 'Gold Coast'),
    (14, 1, 2, 'GULFCOAST', 'Gulf Coast Texas'),
    (15, 1, 2, 'HUDBERK', 'Hudson-Berkshire'),
    (16, 1, 2, 'IL', 'Illinois'),
    (17, 1, 2, 'IN', 'Indiana'),
    (18, 1, 2, 'KS', 'Kansas'),
    (19, 1, 2, 'KY', 'Kentucky'),
    (20, 1, 2, 'LI', 'Long Island'),
    (21, 1, 2, 'LA', 'Louisiana'),
    (22, 1, 2, 'ME', 'Maine'),
    (23, 1, 2, 'METNYC', 'Metro NYC'),
    (24, 1, 2, 'MI', 'Michigan'),
    (25, 1, 2, 'MN', 'Minnesota'),
    (26, 1, 2, 'NATCAP', 'National Capital'),
    (27, 1, 2, 'NEWENG', 'New England'),
    (28, 1, 2, 'NJ', 'New Jersey'),
    (29, 1, 2, 'NC', 'North Carolina'),
    (30, 1, 2, 'NTX', 'North Texas'),
    (31, 1, 2, 'NORCA', 'Northern California'),
    (32, 1, 2, 'NOHIO', 'Northern Ohio'),
    (33, 1, 2, 'OK', 'Oklahoma'),
    (34, 1, 2, 'OR', 'Oregon'),
    (35, 1, 2, 'PHILA', 'Philadelphia'),
    (36, 1, 2, 'PITT', 'Pittsburgh'),
    (37, 1, 2, 'SANDIEGO', 'San Diego'),
    (38, 1, 2, 'SOCAL', 'Southern California'),
    (39, 1, 2, 'STX', 'South Texas'),
    (40, 1, 2, 'STL', 'St. Louis'),
    (41, 1, 2, 'TN', 'Tennessee'),
    (42, 1, 2, 'UTSI', 'Utah-Southern Idaho'),
    (43, 1, 2, 'VA', 'Virginia'),
    (44, 1, 2, 'WESTWA', 'Western Washington'),
    (45, 1, 2, 'WNY', 'Western New York'),
    (46, 1, 2, 'WI', 'Wisconsin'),
    (47, 1, 4, 'BC', 'British Columbia'),
    (48, 1, 4, 'AB', 'Alberta'),
    (49, 1, 4, 'SK', 'Saskatchewan'),
    (50, 1, 4, 'MB', 'Manitoba'),
    (51, 1, 4, 'ON', 'Ontario'),
    (52, 1, 4, 'QC', 'Quebec'),
    (53, 1, 4, 'NB', 'New Brunswick'),
    (54, 1, 4, 'NS', 'Nova Scotia'),
    (55, 1, 4, 'PE', 'Prince Edward Island'),
    (56, 1, 4, 'NL', 'Newfoundland and Labrador'),
    (57, 1, 4, 'YT', 'Yukon'),
    (58, 1, 4, 'NT', 'Northwest Territories'),
    (59, 1, 4, 'NU', 'Nunavut');

-- Age categories of events.
INSERT INTO AgeLimit (ID, RowVersion, Abbreviation, Name, ShortName) VALUES
    (1, 1, 'Y8', 'Youth 8', 'Y8'),
    (2, 1, 'Y10', 'Youth 10', 'Y10'),
    (3, 1, 'Y12', 'Youth 12', 'Y12'),
    (4, 1, 'Y14', 'Youth 14', 'Y14'),
    (5, 1, 'CDT', 'Cadet', 'Cadet'),
    (6, 1, 'JR', 'Junior', 'Junior'),
    (7, 1, 'SR', 'Senior', 'Senior'),
    (8, 1, 'VET', 'Veteran', 'Vet'),
    (9, 1, 'V40', 'Veteran 40', 'Vet40'),
    (10, 1, 'V50', 'Veteran 50', 'Vet50'),
    (11, 1, 'V60', 'Veteran 60', 'Vet60'),
    (12, 1, 'V70', 'Veteran 70', 'Vet70'),
    (13, 1, 'VCMB', 'Veteran Combined', 'VetCmb');

-- The next id of each table: ids below it are taken. A table missing here starts after its
-- highest id the first time a row is added to it.
INSERT INTO IdSequence (TableName, NextID) SELECT 'Country', COALESCE(MAX(ID), 0) + 1 FROM Country;
INSERT INTO IdSequence (TableName, NextID) SELECT 'Authority', COALESCE(MAX(ID), 0) + 1 FROM Authority;
INSERT INTO IdSequence (TableName, NextID) SELECT 'Division', COALESCE(MAX(ID), 0) + 1 FROM Division;
INSERT INTO IdSequence (TableName, NextID) SELECT 'AgeLimit', COALESCE(MAX(ID), 0) + 1 FROM AgeLimit;
INSERT INTO IdSequence (TableName, NextID) SELECT 'FencingClub', COALESCE(MAX(ID), 0) + 1 FROM FencingClub;
INSERT INTO IdSequence (TableName, NextID) SELECT 'Person', COALESCE(MAX(ID), 0) + 1 FROM Person;
INSERT INTO IdSequence (TableName, NextID) SELECT 'Tournament', COALESCE(MAX(ID), 0) + 1 FROM Tournament;
