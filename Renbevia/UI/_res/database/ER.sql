-- The error and repair texts of UI/_res/database/ER.db (read by 006 ErrorRepairHelper), as SQL.
-- ER.db is made from this file: rm -f ER.db && sqlite3 ER.db < ER.sql
-- module: an error code's bits 16-23 name its module. error: the full error code (decimal).
-- A repair code is MBBII: mode M (repair_mode), band BB (repair_band_<M>, "00" = no band), item II.
PRAGMA page_size = 512;
CREATE TABLE module (name TEXT, code INTEGER);
INSERT INTO module VALUES ('General', 0);
INSERT INTO module VALUES ('Framework', 2);
INSERT INTO module VALUES ('Sequence Parser', 10);
CREATE TABLE error (name TEXT, code INTEGER, description_en TEXT, description_cn TEXT, solution_en TEXT, solution_cn TEXT);
INSERT INTO error VALUES ('TEST_STOPPED', 9, 'The test was stopped.', '测试已停止。', 'Start the test again.', '重新开始测试。');
INSERT INTO error VALUES ('INVALID_PATH', 131075, 'Invalid sequence file path or SpatLib library path.', '序列文件路径或SpatLib库路径无效。', 'Load an existing sequence file; check App/SpatLib.', '加载存在的序列文件；检查App/SpatLib。');
INSERT INTO error VALUES ('NOT_STARTUP', 131329, 'The framework has not been started.', '框架尚未启动。', 'Restart the program.', '重新启动程序。');
INSERT INTO error VALUES ('LOAD_SPATLIB_FAIL', 131330, 'Loading the SpatLib libraries failed.', '加载SpatLib库失败。', 'Check the libraries in App/SpatLib.', '检查App/SpatLib中的库。');
INSERT INTO error VALUES ('BUILD_ACTION_FAIL', 131331, 'The action is not in the SpatLib catalogue.', 'SpatLib目录中没有该测试项。', 'Remove the action from the sequence or install the library that has it.', '从序列中删除该测试项，或安装包含它的库。');
INSERT INTO error VALUES ('PARSE_SEQ_FAIL', 655617, 'The sequence file could not be parsed.', '序列文件解析失败。', 'Open and save the sequence in the editor.', '在编辑器中打开并保存序列。');
CREATE TABLE repair_mode (id INTEGER, code TEXT, name TEXT);
INSERT INTO repair_mode VALUES (1, 'S', 'Software');
CREATE TABLE repair_band_S (id INTEGER, code TEXT, name TEXT);
CREATE TABLE repair_item (id INTEGER, code TEXT, name TEXT);
INSERT INTO repair_item VALUES (1, '09', 'Test stopped');
INSERT INTO repair_item VALUES (2, '91', 'Sequence action');
