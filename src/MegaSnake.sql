-- The game's database, MegaSnake.mdb beside the executable, is made from this file when it is missing.
-- sTop holds a wall's X and sLeft its Y (see DB.getWallTable); the board is 400x400 and the snakes
-- start at (50,200) and (350,200).
CREATE TABLE MegaSnakeHighScore (Player TEXT, Points INTEGER);
CREATE TABLE MegaSnakeWalls (Map INTEGER, sTop INTEGER, sLeft INTEGER, sWidth INTEGER, sHeight INTEGER);
INSERT INTO MegaSnakeWalls VALUES (1, 120, 100, 160, 10);
INSERT INTO MegaSnakeWalls VALUES (1, 120, 290, 160, 10);
INSERT INTO MegaSnakeWalls VALUES (2, 150, 60, 10, 130);
INSERT INTO MegaSnakeWalls VALUES (2, 240, 210, 10, 130);
INSERT INTO MegaSnakeWalls VALUES (3, 195, 110, 10, 180);
INSERT INTO MegaSnakeWalls VALUES (3, 110, 195, 180, 10);
