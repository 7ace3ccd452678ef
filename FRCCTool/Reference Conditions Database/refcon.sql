-- The reference condition database, refcon.mdb, which the build makes from this script. Each table
-- holds, for each Biophysical Setting (BpS, keyed by its model code in the first column), the
-- reference percentages of the succession classes A to E and of uncharacteristic vegetation (U),
-- and the landscape level (Hierarchy) that the setting is assessed at. The rows are illustrative.
CREATE TABLE WestUS (BpS_Model TEXT COLLATE NOCASE, BpS_Name TEXT COLLATE NOCASE, A DOUBLE, B DOUBLE, C DOUBLE, D DOUBLE, E DOUBLE, U DOUBLE, Hierarchy INTEGER);
INSERT INTO WestUS VALUES ('10010', 'Rocky Mountain Aspen Forest and Woodland', 15, 25, 45, 10, 5, 0, 1);
INSERT INTO WestUS VALUES ('10510', 'Southern Rocky Mountain Ponderosa Pine Woodland', 10, 10, 20, 60, 0, 0, 1);
INSERT INTO WestUS VALUES ('11260', 'Inter-Mountain Basins Big Sagebrush Steppe', 15, 45, 40, 0, 0, 0, 2);
INSERT INTO WestUS VALUES ('10110', 'Rocky Mountain Subalpine Dry-Mesic Spruce-Fir Forest', 10, 20, 30, 30, 10, 0, 3);

CREATE TABLE EastUS (BpS_Model TEXT COLLATE NOCASE, BpS_Name TEXT COLLATE NOCASE, A DOUBLE, B DOUBLE, C DOUBLE, D DOUBLE, E DOUBLE, U DOUBLE, Hierarchy INTEGER);
INSERT INTO EastUS VALUES ('13030', 'Southern Appalachian Oak Forest', 10, 15, 55, 15, 5, 0, 1);
INSERT INTO EastUS VALUES ('13150', 'Atlantic Coastal Plain Upland Longleaf Pine Woodland', 5, 10, 70, 10, 5, 0, 1);
INSERT INTO EastUS VALUES ('13390', 'Laurentian-Acadian Northern Hardwoods Forest', 5, 10, 20, 40, 25, 0, 2);

CREATE TABLE Alaska (BpS_Model TEXT COLLATE NOCASE, BpS_Name TEXT COLLATE NOCASE, A DOUBLE, B DOUBLE, C DOUBLE, D DOUBLE, E DOUBLE, U DOUBLE, Hierarchy INTEGER);
INSERT INTO Alaska VALUES ('71620', 'Western North American Boreal White Spruce Forest', 20, 30, 30, 15, 5, 0, 1);
INSERT INTO Alaska VALUES ('71640', 'Western North American Boreal Black Spruce Forest', 25, 25, 30, 20, 0, 0, 1);

CREATE TABLE custom (BpS_Model TEXT COLLATE NOCASE, BpS_Name TEXT COLLATE NOCASE, A DOUBLE, B DOUBLE, C DOUBLE, D DOUBLE, E DOUBLE, U DOUBLE, Hierarchy INTEGER);
INSERT INTO custom VALUES ('1', 'Local setting one', 20, 30, 30, 15, 5, 0, 1);
INSERT INTO custom VALUES ('2', 'Local setting two', 10, 20, 40, 20, 10, 0, 1);
