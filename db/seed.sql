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
-- The screen.
INSERT INTO ZZLIVE VALUES ('LB-ADMIN', 'ADMIN', 'en'), ('LB-CLERK', 'CLERK', 'en');
INSERT INTO ZZOPTION VALUES ('OPT_ABC_CLASS', 'A', 'A - high value', 1), ('OPT_ABC_CLASS', 'B', 'B - medium value', 2), ('OPT_ABC_CLASS', 'C', 'C - low value', 3);
INSERT INTO ZZBTN VALUES
	('UPDATE', 'FIRST', 'TOOL', 1, 'lbl_BTN_FIRST', 'RETRIEVE;FIRST', 'VIEW', '', ''),
	('UPDATE', 'PREV', 'TOOL', 2, 'lbl_BTN_PREV', 'RETRIEVE;PREV', 'VIEW', '', ''),
	('UPDATE', 'NEXT', 'TOOL', 3, 'lbl_BTN_NEXT', 'RETRIEVE;NEXT', 'VIEW', '', ''),
	('UPDATE', 'LAST', 'TOOL', 4, 'lbl_BTN_LAST', 'RETRIEVE;LAST', 'VIEW', '', ''),
	('UPDATE', 'ADD', 'TOOL', 5, 'lbl_BTN_ADD', 'DEFAULT', 'ADDNEW', '', ''),
	('UPDATE', 'SAVENEW', 'TOOL', 6, 'lbl_BTN_SAVE', 'ADDNEW', 'VIEW', '', 'Unproven'),
	('UPDATE', 'EDIT', 'TOOL', 7, 'lbl_BTN_EDIT', 'RETRIEVE;', 'UPDATE', '', 'Verified'),
	('UPDATE', 'SAVE', 'TOOL', 8, 'lbl_BTN_SAVE', 'UPDATE', 'VIEW', '', 'Verified'),
	('UPDATE', 'DELETE', 'TOOL', 9, 'lbl_BTN_DELETE', 'DELETE', 'VIEW', '', 'Verified'),
	('UPDATE', 'CHECK', 'TOOL', 10, 'lbl_BTN_CHECK', 'CHECK;STOCK', 'VIEW', '', 'Verified'),
	('UPDATE', 'CANCEL', 'TOOL', 11, 'lbl_BTN_CANCEL', 'RETRIEVE;CANCEL', 'VIEW', '', '');
INSERT INTO ZZCDF VALUES
	('UID02158A', 'COLOR', 'T', 12, 0, '', 'YES', 'lbl_CDF_COLOR', 'Colour', 107000),
	('UID02158A', 'HAZARD', 'L', 1, 0, 'ADDNEW,UPDATE', 'YES', '', 'Hazardous', 119000);
INSERT INTO ZZTAB VALUES ('UID02158A', 'UID02158A', 'lbl_TAB_UID02158A', 1);
INSERT INTO ZZCAPTION VALUES
	('UID02158A', 'lbl_UID02158A', 'Item master'), ('UID02158A', 'lbl_TAB_UID02158A', 'Items'),
	('UID02158A', 'lbl_ZZLOOKUP_ANY_COLUMN', 'Any column'), ('UID02158A', 'lbl_LOOKUP', 'Look up'),
	('UID02158A', 'lbl_ITEM_NO', 'Item no.'), ('UID02158A', 'lbl_ITEM_ABBR_NAME', 'Short name'),
	('UID02158A', 'lbl_ITEM_ALIAS_NAME', 'Alias'), ('UID02158A', 'lbl_ITEM_NAME01', 'Name'),
	('UID02158A', 'lbl_ITEM_NAME02', 'Description'), ('UID02158A', 'lbl_ITEM_NAME05', 'Remark'),
	('UID02158A', 'lbl_CLASS_CODE', 'Class'), ('UID02158A', 'lbl_CAT_CODE', 'Category'),
	('UID02158A', 'lbl_UOM_CODE', 'Unit'), ('UID02158A', 'lbl_ABC_CLASS_CODE', 'ABC class'),
	('UID02158A', 'lbl_MIN_STK', 'Minimum stock'), ('UID02158A', 'lbl_EXPIRY_DAY', 'Shelf life (days)'),
	('UID02158A', 'lbl_CDF_COLOR', 'Colour'),
	('UID02158A', 'lbl_USECURITY_CODE1', 'Security code 1'), ('UID02158A', 'lbl_USECURITY_CODE2', 'Security code 2'),
	('UID02158A', 'lbl_USECURITY_CODE3', 'Security code 3'), ('UID02158A', 'lbl_USECURITY_CODE4', 'Security code 4'),
	('UID02158A', 'lbl_USECURITY_CODE5', 'Security code 5'), ('UID02158A', 'lbl_USECURITY_CODE6', 'Security code 6'),
	('UID02158A', 'lbl_USECURITY_RIGHT', 'Security right'), ('UID02158A', 'lbl_USTAGE_CODE', 'Stage'),
	('UID02158A', 'lbl_UZADD_DATE', 'Added on'), ('UID02158A', 'lbl_UZADD_USER', 'Added by'),
	('UID02158A', 'lbl_UZCHG_DATE', 'Changed on'), ('UID02158A', 'lbl_UZCHG_USER', 'Changed by'),
	('UID02158A', 'lbl_UXDIR_CODE', 'Folder'), ('UID02158A', 'lbl_XUID_CODE', 'Screen'),
	('UID02158A', 'lbl_BTN_FIRST', 'First'), ('UID02158A', 'lbl_BTN_PREV', 'Previous'),
	('UID02158A', 'lbl_BTN_NEXT', 'Next'), ('UID02158A', 'lbl_BTN_LAST', 'Last'),
	('UID02158A', 'lbl_BTN_ADD', 'Add'), ('UID02158A', 'lbl_BTN_EDIT', 'Edit'),
	('UID02158A', 'lbl_BTN_SAVE', 'Save'), ('UID02158A', 'lbl_BTN_DELETE', 'Delete'),
	('UID02158A', 'lbl_BTN_CHECK', 'Check'), ('UID02158A', 'lbl_BTN_CANCEL', 'Cancel'),
	('UID02158A', 'DataMiss', 'is missing'), ('UID02158A', 'DataExist', 'already exists'),
	('UID02158A', 'DataNotFd', 'not found, or not yours to change'), ('UID02158A', 'DataEOF', 'no next item'),
	('UID02158A', 'DataBOF', 'no previous item'), ('UID02158A', 'DataBlank', 'no items'),
	('UID02158A', 'NotAccessRight', 'you may not open this screen'), ('UID02158A', 'NotAddnewRight', 'you may not add items'),
	('UID02158A', 'NotUpdateRight', 'you may not change items'), ('UID02158A', 'NotDeleteRight', 'you may not delete items');
