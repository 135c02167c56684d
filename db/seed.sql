-- Seed rows for the screen UID02158A.
-- ADMIN holds every right; CLERK may only look, and sees only the NORTH rows.
INSERT INTO ZZDOCSAUTH VALUES
	('UID02158A', 'ADMIN', 'ACCESS'), ('UID02158A', 'ADMIN', 'ADDNEW'), ('UID02158A', 'ADMIN', 'UPDATE'),
	('UID02158A', 'ADMIN', 'DELETE'), ('UID02158A', 'ADMIN', 'SECURITY_CODE'),
	('UID02158A', 'CLERK', 'ACCESS');
INSERT INTO ZZDATAAUTH (LOGON_ID, TABLE_NAME, SECURITY_CODE1, SECURITY_RIGHT) VALUES
	('ADMIN', 'PARTBLM', '', 50),
	('CLERK', 'PARTBLM', 'NORTH', 10);
INSERT INTO ZZSETTING VALUES ('', 'ZZOrderByAsc', 'YES'), ('', 'ZZLOOKUP_ANY_COLUMN', 'YES');
INSERT INTO ZZDEFAULT VALUES
	('UID02158A', 'UOM_CODE', 'PCS'), ('UID02158A', 'ABC_CLASS_CODE', 'C'),
	('UID02158A', 'MIN_STK', '10'), ('UID02158A', 'EXPIRY_DAY', '365');
INSERT INTO ZZUSQL VALUES ('QID02158A', 'PARTBLM', 'PARTBLM.ITEM_NO');
INSERT INTO ZZUSQLCOL VALUES
	('QID02158A', 1, 'ITEM_NO', 'PARTBLM', 'ITEM_NO'),
	('QID02158A', 2, 'ITEM_ABBR_NAME', 'PARTBLM', 'ITEM_ABBR_NAME'),
	('QID02158A', 3, 'ITEM_NAME01', 'PARTBLM', 'ITEM_NAME01'),
	('QID02158A', 4, 'CLASS_CODE', 'PARTBLM', 'CLASS_CODE'),
	('QID02158A', 5, 'CAT_CODE', 'PARTBLM', 'CAT_CODE'),
	('QID02158A', 6, 'UOM_CODE', 'PARTBLM', 'UOM_CODE'),
	('QID02158A', 7, 'ABC_CLASS_CODE', 'PARTBLM', 'ABC_CLASS_CODE');
-- The item Z900 is guarded above ADMIN's right level 50.
INSERT INTO PARTBLM (ITEM_NO, ITEM_ABBR_NAME, ITEM_ALIAS_NAME, ITEM_NAME01, ITEM_NAME02, CLASS_CODE, CAT_CODE, UOM_CODE, ABC_CLASS_CODE, MIN_STK, EXPIRY_DAY, ZADD_DATE, ZADD_USER, ZSECURITY_CODE1, ZSECURITY_RIGHT) VALUES
	('A100', 'BOLT M6', 'HEXBOLT6', 'Hex bolt M6 x 20', 'Steel, zinc plated', 'FAST', 'BOLT', 'PCS', 'A', 500, 0, '2026-01-05 08:00:00', 'ADMIN', 'NORTH', 10),
	('A110', 'BOLT M8', 'HEXBOLT8', 'Hex bolt M8 x 30', 'Steel, zinc plated', 'FAST', 'BOLT', 'PCS', 'A', 400, 0, '2026-01-05 08:00:00', 'ADMIN', 'NORTH', 10),
	('A120', 'NUT M6', 'HEXNUT6', 'Hex nut M6', 'Steel', 'FAST', 'NUT', 'PCS', 'B', 800, 0, '2026-01-05 08:00:00', 'ADMIN', 'SOUTH', 10),
	('A130', 'NUT M8', 'HEXNUT8', 'Hex nut M8', 'Steel', 'FAST', 'NUT', 'PCS', 'B', 600, 0, '2026-01-05 08:00:00', 'ADMIN', 'SOUTH', 10),
	('A140', 'WASHER 6', 'FLATW6', 'Flat washer 6 mm', 'Stainless', 'FAST', 'WASH', 'PCS', 'C', 1000, 0, '2026-01-05 08:00:00', 'ADMIN', 'NORTH', 10),
	('B200', 'GLUE 50', 'EPOXY50', 'Epoxy glue 50 ml', 'Two parts', 'CHEM', 'GLUE', 'TUBE', 'B', 20, 365, '2026-01-06 09:00:00', 'ADMIN', 'NORTH', 10),
	('B210', 'GREASE 1', 'LITHGR', 'Lithium grease 1 kg', 'Tin', 'CHEM', 'LUBE', 'KG', 'B', 10, 730, '2026-01-06 09:00:00', 'ADMIN', 'SOUTH', 10),
	('B220', 'OIL 5L', 'MACHOIL', 'Machine oil 5 l', 'ISO VG 68', 'CHEM', 'LUBE', 'CAN', 'A', 8, 1095, '2026-01-06 09:00:00', 'ADMIN', 'NORTH', 10),
	('B230', 'CLEANER', 'DEGREAS', 'Degreasing cleaner 1 l', 'Spray', 'CHEM', 'CLEAN', 'BTL', 'C', 12, 540, '2026-01-06 09:00:00', 'ADMIN', 'SOUTH', 10),
	('C300', 'CABLE 2.5', 'CU25', 'Copper cable 2.5 mm2', 'Roll of 100 m', 'ELEC', 'CABLE', 'ROLL', 'A', 5, 0, '2026-01-07 10:00:00', 'ADMIN', 'NORTH', 10),
	('C310', 'CABLE 1.5', 'CU15', 'Copper cable 1.5 mm2', 'Roll of 100 m', 'ELEC', 'CABLE', 'ROLL', 'B', 5, 0, '2026-01-07 10:00:00', 'ADMIN', 'SOUTH', 10),
	('C320', 'SWITCH', 'TOGGLE', 'Toggle switch 10 A', 'Panel mount', 'ELEC', 'SWITCH', 'PCS', 'C', 30, 0, '2026-01-07 10:00:00', 'ADMIN', 'NORTH', 10),
	('C330', 'FUSE 10A', 'FUSE10', 'Glass fuse 10 A', 'Box of 10', 'ELEC', 'FUSE', 'BOX', 'C', 15, 0, '2026-01-07 10:00:00', 'ADMIN', 'SOUTH', 10),
	('C340', 'RELAY 24', 'RELAY24', 'Relay 24 V DC', 'DIN rail', 'ELEC', 'RELAY', 'PCS', 'B', 10, 0, '2026-01-07 10:00:00', 'ADMIN', 'NORTH', 10),
	('D400', 'GLOVES L', 'NITRILL', 'Nitrile gloves large', 'Box of 100', 'SAFE', 'PPE', 'BOX', 'A', 40, 1825, '2026-01-08 11:00:00', 'ADMIN', 'NORTH', 10),
	('D410', 'GOGGLES', 'SAFEGOG', 'Safety goggles', 'Clear lens', 'SAFE', 'PPE', 'PCS', 'B', 25, 0, '2026-01-08 11:00:00', 'ADMIN', 'SOUTH', 10),
	('D420', 'EARPLUG', 'FOAMPLUG', 'Foam ear plugs', 'Pair', 'SAFE', 'PPE', 'PR', 'C', 200, 1095, '2026-01-08 11:00:00', 'ADMIN', 'NORTH', 10),
	('E500', 'BEARING', '6204ZZ', 'Ball bearing 6204 ZZ', 'Shielded', 'MECH', 'BEAR', 'PCS', 'A', 50, 0, '2026-01-09 12:00:00', 'ADMIN', 'NORTH', 10),
	('E510', 'BELT A40', 'VBELT40', 'V-belt A40', 'Rubber', 'MECH', 'BELT', 'PCS', 'B', 20, 0, '2026-01-09 12:00:00', 'ADMIN', 'SOUTH', 10),
	('E520', 'SPRING', 'COMPSPR', 'Compression spring 20 mm', 'Spring steel', 'MECH', 'SPRING', 'PCS', 'C', 100, 0, '2026-01-09 12:00:00', 'ADMIN', 'NORTH', 10),
	('E530', 'GEAR 20T', 'SPUR20', 'Spur gear 20 teeth', 'Module 1', 'MECH', 'GEAR', 'PCS', 'B', 10, 0, '2026-01-09 12:00:00', 'ADMIN', 'SOUTH', 10),
	('Z900', 'MASTER KEY', 'MKEY', 'Master key blank', 'Locked store', 'SAFE', 'KEY', 'PCS', 'A', 1, 0, '2026-01-10 13:00:00', 'ADMIN', 'NORTH', 90);
