-- db5: product database of the selection tool (SQLite, read through Mono.Data.Sqlite).
-- Same table and column names as the typed db5DataSet; numbers are DOUBLE or INTEGER (never REAL,
-- which Mono.Data.Sqlite reads back as float). All product rows are a small made-up sample.
-- Build: sqlite3 db5.db < db5.sql

BEGIN TRANSACTION;

-- 区域: Series_Default / OutDoor_Default list Series.Series_ID / Outdoor.Outdoor_ID; Unit_Default 0 metric, 1 imperial
DROP TABLE IF EXISTS area;
CREATE TABLE area (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Area_ID INTEGER,
    Area_Chinese TEXT,
    Area_English TEXT,
    Series_Default TEXT,
    OutDoor_Default TEXT,
    Unit_Default INTEGER
);
INSERT INTO area (ID, Area_ID, Area_Chinese, Area_English, Series_Default, OutDoor_Default, Unit_Default) VALUES (1, 1, '中国', 'China', '1', '1,3', 0);
INSERT INTO area (ID, Area_ID, Area_Chinese, Area_English, Series_Default, OutDoor_Default, Unit_Default) VALUES (2, 2, '北美', 'North America', '2', '1,3', 1);

-- 主系列: Freq / Volt become the project frequency and voltage
DROP TABLE IF EXISTS Series;
CREATE TABLE Series (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Series_ID INTEGER,
    Name_Chinese TEXT,
    Name_English TEXT,
    Freq TEXT,
    Volt TEXT
);
INSERT INTO Series (ID, Series_ID, Name_Chinese, Name_English, Freq, Volt) VALUES (1, 1, 'VX系列 50Hz 380V', 'VX series 50Hz 380V', '50', '380');
INSERT INTO Series (ID, Series_ID, Name_Chinese, Name_English, Freq, Volt) VALUES (2, 2, 'VX系列 60Hz 220V', 'VX series 60Hz 220V', '60', '220');

-- 室外机系列: Outdoor_ID equals the function type it serves (1 heat pump, 3 heat recovery); SeriesName = odus.SeriesName
DROP TABLE IF EXISTS Outdoor;
CREATE TABLE Outdoor (
    Outdoor_ID INTEGER PRIMARY KEY,
    SeriesName TEXT,
    Name_Chinese TEXT,
    Name_English TEXT,
    IsHeatPump INTEGER,
    AreaId INTEGER
);
INSERT INTO Outdoor (Outdoor_ID, SeriesName, Name_Chinese, Name_English, IsHeatPump, AreaId) VALUES (1, 'VX', 'VX热泵系列', 'VX heat pump', 1, 1);
INSERT INTO Outdoor (Outdoor_ID, SeriesName, Name_Chinese, Name_English, IsHeatPump, AreaId) VALUES (3, 'VX', 'VX热回收系列', 'VX heat recovery', 3, 1);

-- 方案面板
DROP TABLE IF EXISTS Resolution;
CREATE TABLE Resolution (
    Id INTEGER PRIMARY KEY,
    Level TEXT
);
INSERT INTO Resolution (Id, Level) VALUES (1, '1');

-- 室内机类型: Serial = idus.SeriesName; OutdoorId lists the function types (1,3,4) the type is offered for
DROP TABLE IF EXISTS IndoorSerial;
CREATE TABLE IndoorSerial (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Serial TEXT,
    SubSerial TEXT,
    SubSerialEN TEXT,
    ImageName TEXT,
    Level TEXT,
    Remark TEXT,
    DisplayOrder INTEGER,
    OutdoorId TEXT
);
INSERT INTO IndoorSerial (ID, Serial, SubSerial, SubSerialEN, ImageName, Level, Remark, DisplayOrder, OutdoorId) VALUES (1, 'WallMounted', '壁挂式', 'Wall mounted', 'WallMounted', '1', '-', 1, '1,3,4');
INSERT INTO IndoorSerial (ID, Serial, SubSerial, SubSerialEN, ImageName, Level, Remark, DisplayOrder, OutdoorId) VALUES (2, 'UpperFourWayCassette', '四面出风嵌入式', 'Four-way cassette', 'UpperFourWayCassette', '1', '-', 2, '1,3,4');
INSERT INTO IndoorSerial (ID, Serial, SubSerial, SubSerialEN, ImageName, Level, Remark, DisplayOrder, OutdoorId) VALUES (3, 'UpperLowPresDuct', '低静压风管机', 'Low static duct', 'UpperLowPresDuct', '1', '-', 3, '1,3,4');
INSERT INTO IndoorSerial (ID, Serial, SubSerial, SubSerialEN, ImageName, Level, Remark, DisplayOrder, OutdoorId) VALUES (4, 'UpperHighPresDuct', '高静压风管机', 'High static duct', 'UpperHighPresDuct', '1', '-', 4, '1,3,4');
INSERT INTO IndoorSerial (ID, Serial, SubSerial, SubSerialEN, ImageName, Level, Remark, DisplayOrder, OutdoorId) VALUES (5, 'NewWind', '新风机', 'Fresh air unit', 'NewWind', '1', '-', 5, '1,3,4');
DROP VIEW IF EXISTS InSerialView;
CREATE VIEW InSerialView AS
    SELECT ID, ImageName, Level, Serial, SubSerial, SubSerialEN, Remark, DisplayOrder, OutdoorId FROM IndoorSerial;

-- 分歧管类型
DROP TABLE IF EXISTS BranchSort;
CREATE TABLE BranchSort (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Level TEXT,
    Sort TEXT,
    SortCN TEXT,
    SortEN TEXT,
    ImageName TEXT,
    DisplayOrder INTEGER
);
INSERT INTO BranchSort (ID, Level, Sort, SortCN, SortEN, ImageName, DisplayOrder) VALUES (1, '1', 'Branch-Y', '分歧管', 'Branch joint', 'branch', 1);

-- 模式转换器类型 (heat recovery only); SplitCount 1, 4 or 8
DROP TABLE IF EXISTS ModeConverterSort;
CREATE TABLE ModeConverterSort (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Level TEXT,
    Sort TEXT,
    SortEN TEXT,
    ImageName TEXT,
    SplitCount INTEGER,
    DisplayOrder INTEGER
);
INSERT INTO ModeConverterSort (ID, Level, Sort, SortEN, ImageName, SplitCount, DisplayOrder) VALUES (1, '1', '单路模式转换器', 'Mode converter 1-way', 'mc1', 1, 1);
INSERT INTO ModeConverterSort (ID, Level, Sort, SortEN, ImageName, SplitCount, DisplayOrder) VALUES (2, '1', '四路模式转换器', 'Mode converter 4-way', 'mc4', 4, 2);

-- 房间类型: loads in W/m2 (integer text), MaxLoad in kW or "-" (no limit); the first by SortNumber is the default
DROP TABLE IF EXISTS Room;
CREATE TABLE Room (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    RoomId INTEGER,
    Type_Chinese TEXT,
    Type_English TEXT,
    CoolLoad TEXT,
    HeatLoad TEXT,
    WindLoad TEXT,
    MaxLoad TEXT,
    Comment_Chinese TEXT,
    Comment_English TEXT,
    SortNumber INTEGER
);
INSERT INTO Room (ID, RoomId, Type_Chinese, Type_English, CoolLoad, HeatLoad, WindLoad, MaxLoad, Comment_Chinese, Comment_English, SortNumber) VALUES (1, 1, '办公室', 'Office', '180', '150', '30', '-', '-', '-', 1);
INSERT INTO Room (ID, RoomId, Type_Chinese, Type_English, CoolLoad, HeatLoad, WindLoad, MaxLoad, Comment_Chinese, Comment_English, SortNumber) VALUES (2, 2, '会议室', 'Meeting room', '250', '180', '60', '-', '-', '-', 2);
INSERT INTO Room (ID, RoomId, Type_Chinese, Type_English, CoolLoad, HeatLoad, WindLoad, MaxLoad, Comment_Chinese, Comment_English, SortNumber) VALUES (3, 3, '客厅', 'Living room', '200', '160', '30', '-', '-', '-', 3);
INSERT INTO Room (ID, RoomId, Type_Chinese, Type_English, CoolLoad, HeatLoad, WindLoad, MaxLoad, Comment_Chinese, Comment_English, SortNumber) VALUES (4, 4, '卧室', 'Bedroom', '150', '130', '25', '4.5', '-', '-', 4);
INSERT INTO Room (ID, RoomId, Type_Chinese, Type_English, CoolLoad, HeatLoad, WindLoad, MaxLoad, Comment_Chinese, Comment_English, SortNumber) VALUES (5, 5, '餐厅', 'Restaurant', '300', '220', '50', '-', '-', '-', 5);
INSERT INTO Room (ID, RoomId, Type_Chinese, Type_English, CoolLoad, HeatLoad, WindLoad, MaxLoad, Comment_Chinese, Comment_English, SortNumber) VALUES (6, 6, '大堂', 'Lobby', '220', '180', '40', '-', '-', '-', 6);

-- 建筑类型
DROP TABLE IF EXISTS BuildingType;
CREATE TABLE BuildingType (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    BuildingType_Ch TEXT,
    Remark TEXT,
    BuildingType_En TEXT,
    Display_Order INTEGER,
    BuildingType_ID INTEGER
);
INSERT INTO BuildingType (ID, BuildingType_Ch, Remark, BuildingType_En, Display_Order, BuildingType_ID) VALUES (1, '办公楼', '-', 'Office building', 1, 1);
INSERT INTO BuildingType (ID, BuildingType_Ch, Remark, BuildingType_En, Display_Order, BuildingType_ID) VALUES (2, '酒店', '-', 'Hotel', 2, 2);
INSERT INTO BuildingType (ID, BuildingType_Ch, Remark, BuildingType_En, Display_Order, BuildingType_ID) VALUES (3, '住宅', '-', 'Residence', 3, 3);
INSERT INTO BuildingType (ID, BuildingType_Ch, Remark, BuildingType_En, Display_Order, BuildingType_ID) VALUES (4, '商场', '-', 'Shopping mall', 4, 4);

-- 设计工况范围 "min,max": IsCooling 0 cooling limits, 1 heating limits; FuncType 1 heat pump, 3 heat recovery, 4 water heater
DROP TABLE IF EXISTS DesignCondition;
CREATE TABLE DesignCondition (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    IsCooling INTEGER,
    OutDBT TEXT,
    OutWBT TEXT,
    InDBT TEXT,
    InWBT TEXT,
    InRelativeHumidity TEXT,
    FuncType INTEGER,
    OutRelativeHumidity TEXT
);
INSERT INTO DesignCondition (IsCooling, OutDBT, OutWBT, InDBT, InWBT, InRelativeHumidity, FuncType, OutRelativeHumidity) VALUES (0, '-5,52', '-10,35', '16,32', '11,24', '0,100', 1, '0,100');
INSERT INTO DesignCondition (IsCooling, OutDBT, OutWBT, InDBT, InWBT, InRelativeHumidity, FuncType, OutRelativeHumidity) VALUES (1, '-25,24', '-30,18', '10,30', '5,25', '0,100', 1, '0,100');
INSERT INTO DesignCondition (IsCooling, OutDBT, OutWBT, InDBT, InWBT, InRelativeHumidity, FuncType, OutRelativeHumidity) VALUES (0, '-5,52', '-10,35', '16,32', '11,24', '0,100', 3, '0,100');
INSERT INTO DesignCondition (IsCooling, OutDBT, OutWBT, InDBT, InWBT, InRelativeHumidity, FuncType, OutRelativeHumidity) VALUES (1, '-25,24', '-30,18', '10,30', '5,25', '0,100', 3, '0,100');
INSERT INTO DesignCondition (IsCooling, OutDBT, OutWBT, InDBT, InWBT, InRelativeHumidity, FuncType, OutRelativeHumidity) VALUES (0, '-5,52', '-10,35', '16,32', '11,24', '0,100', 4, '0,100');
INSERT INTO DesignCondition (IsCooling, OutDBT, OutWBT, InDBT, InWBT, InRelativeHumidity, FuncType, OutRelativeHumidity) VALUES (1, '-25,24', '-30,18', '10,30', '5,25', '0,100', 4, '0,100');

-- 室内机(公制). FuncType 1: rows with FuncType 3 are deleted at every start of the program
DROP TABLE IF EXISTS idus;
CREATE TABLE idus (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Class TEXT,
    SeriesName TEXT,
    Refrigerant TEXT,
    Name TEXT,
    NameCN TEXT,
    NameCustomer TEXT,
    FuncType DOUBLE,
    Comment TEXT,
    PDF_Name TEXT,
    CoolCap DOUBLE,
    HeatCap DOUBLE,
    AiHeatPower TEXT,
    AiHeat_Curr TEXT,
    Fan_Power TEXT,
    Fan_Curr TEXT,
    WindVol TEXT,
    WindVol_M TEXT,
    WindVol_L TEXT,
    StaSurPres TEXT,
    AdjSurPres TEXT,
    GPipe_Unit TEXT,
    HighPressure TEXT,
    GasPipeDia TEXT,
    LiPipeDia TEXT,
    DPipe_Unit TEXT,
    DrPipeThickness TEXT,
    DrPipeODia TEXT,
    Length TEXT,
    Width TEXT,
    Height TEXT,
    Weight TEXT,
    Volt TEXT,
    Freq DOUBLE,
    Phases DOUBLE,
    PLineDia DOUBLE,
    PLineCount DOUBLE,
    Breaker TEXT,
    Noise TEXT,
    Static_Pressure TEXT,
    ConMethod TEXT,
    _Anti_electric_shock_protect_type TEXT,
    Drain_pipeDia TEXT,
    Drain_pipeThic TEXT,
    PacDim_W TEXT,
    PacDim_D TEXT,
    PacDim_H TEXT,
    AddRefrigerant TEXT
);
INSERT INTO idus (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('R', 'WallMounted', 'R410A', 'IW-22', 'IW-22', 'IW-22', 1, '-', '-', 2.2, 2.5, '-', '-', '0.024', '0.12', '480', '408', '336', '0', '-', '12.7', '-', '12.7', '6.35', '-', '-', '25', '845', '210', '290', '15', '220', 50, 1, 1.5, 3, '10A', '31', '0', 'Flare', 'I', '25', '-', '945', '310', '370', '-');
INSERT INTO idus (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('R', 'WallMounted', 'R410A', 'IW-28', 'IW-28', 'IW-28', 1, '-', '-', 2.8, 3.2, '-', '-', '0.026', '0.13', '540', '459', '378', '0', '-', '12.7', '-', '12.7', '6.35', '-', '-', '25', '845', '210', '290', '16', '220', 50, 1, 1.5, 3, '10A', '32', '0', 'Flare', 'I', '25', '-', '945', '310', '370', '-');
INSERT INTO idus (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('R', 'WallMounted', 'R410A', 'IW-36', 'IW-36', 'IW-36', 1, '-', '-', 3.6, 4, '-', '-', '0.028', '0.14', '620', '527', '434', '0', '-', '12.7', '-', '12.7', '6.35', '-', '-', '25', '845', '210', '290', '19', '220', 50, 1, 1.5, 3, '10A', '33', '0', 'Flare', 'I', '25', '-', '945', '310', '370', '-');
INSERT INTO idus (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('R', 'WallMounted', 'R410A', 'IW-45', 'IW-45', 'IW-45', 1, '-', '-', 4.5, 5, '-', '-', '0.03', '0.15', '720', '612', '503', '0', '-', '12.7', '-', '12.7', '6.35', '-', '-', '25', '845', '210', '290', '22', '220', 50, 1, 1.5, 3, '10A', '35', '0', 'Flare', 'I', '25', '-', '945', '310', '370', '-');
INSERT INTO idus (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('R', 'UpperFourWayCassette', 'R410A', 'IC-36', 'IC-36', 'IC-36', 1, '-', '-', 3.6, 4, '-', '-', '0.032', '0.16', '780', '663', '546', '0', '-', '12.7', '-', '12.7', '6.35', '-', '-', '25', '840', '840', '250', '19', '220', 50, 1, 1.5, 3, '10A', '33', '0', 'Flare', 'I', '25', '-', '940', '940', '330', '-');
INSERT INTO idus (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('R', 'UpperFourWayCassette', 'R410A', 'IC-56', 'IC-56', 'IC-56', 1, '-', '-', 5.6, 6.3, '-', '-', '0.037', '0.19', '1020', '867', '714', '0', '-', '12.7', '-', '12.7', '6.35', '-', '-', '25', '840', '840', '250', '25', '220', 50, 1, 1.5, 3, '10A', '36', '0', 'Flare', 'I', '25', '-', '940', '940', '330', '-');
INSERT INTO idus (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('R', 'UpperFourWayCassette', 'R410A', 'IC-71', 'IC-71', 'IC-71', 1, '-', '-', 7.1, 8, '-', '-', '0.043', '0.22', '1260', '1071', '882', '0', '-', '15.88', '-', '15.88', '9.52', '-', '-', '25', '840', '840', '250', '29', '220', 50, 1, 1.5, 3, '10A', '39', '0', 'Flare', 'I', '25', '-', '940', '940', '330', '-');
INSERT INTO idus (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('R', 'UpperFourWayCassette', 'R410A', 'IC-90', 'IC-90', 'IC-90', 1, '-', '-', 9, 10, '-', '-', '0.05', '0.25', '1500', '1275', '1050', '0', '-', '15.88', '-', '15.88', '9.52', '-', '-', '25', '840', '840', '250', '35', '220', 50, 1, 1.5, 3, '16A', '42', '0', 'Flare', 'I', '25', '-', '940', '940', '330', '-');
INSERT INTO idus (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('R', 'UpperLowPresDuct', 'R410A', 'IL-22', 'IL-22', 'IL-22', 1, '-', '-', 2.2, 2.5, '-', '-', '0.023', '0.12', '450', '382', '315', '10', '0~30', '12.7', '-', '12.7', '6.35', '-', '-', '25', '900', '450', '200', '15', '220', 50, 1, 1.5, 3, '10A', '31', '10', 'Flare', 'I', '25', '-', '1000', '550', '280', '-');
INSERT INTO idus (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('R', 'UpperLowPresDuct', 'R410A', 'IL-28', 'IL-28', 'IL-28', 1, '-', '-', 2.8, 3.2, '-', '-', '0.025', '0.13', '510', '433', '357', '10', '0~30', '12.7', '-', '12.7', '6.35', '-', '-', '25', '900', '450', '200', '16', '220', 50, 1, 1.5, 3, '10A', '32', '10', 'Flare', 'I', '25', '-', '1000', '550', '280', '-');
INSERT INTO idus (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('R', 'UpperLowPresDuct', 'R410A', 'IL-36', 'IL-36', 'IL-36', 1, '-', '-', 3.6, 4, '-', '-', '0.027', '0.14', '600', '510', '420', '10', '0~30', '12.7', '-', '12.7', '6.35', '-', '-', '25', '900', '450', '200', '19', '220', 50, 1, 1.5, 3, '10A', '33', '10', 'Flare', 'I', '25', '-', '1000', '550', '280', '-');
INSERT INTO idus (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('R', 'UpperLowPresDuct', 'R410A', 'IL-45', 'IL-45', 'IL-45', 1, '-', '-', 4.5, 5, '-', '-', '0.031', '0.16', '750', '637', '525', '10', '0~30', '12.7', '-', '12.7', '6.35', '-', '-', '25', '900', '450', '200', '22', '220', 50, 1, 1.5, 3, '10A', '35', '10', 'Flare', 'I', '25', '-', '1000', '550', '280', '-');
INSERT INTO idus (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('R', 'UpperLowPresDuct', 'R410A', 'IL-56', 'IL-56', 'IL-56', 1, '-', '-', 5.6, 6.3, '-', '-', '0.035', '0.18', '900', '765', '630', '10', '0~30', '12.7', '-', '12.7', '6.35', '-', '-', '25', '900', '450', '200', '25', '220', 50, 1, 1.5, 3, '10A', '36', '10', 'Flare', 'I', '25', '-', '1000', '550', '280', '-');
INSERT INTO idus (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('R', 'UpperHighPresDuct', 'R410A', 'IH-71', 'IH-71', 'IH-71', 1, '-', '-', 7.1, 8, '-', '-', '0.044', '0.22', '1300', '1105', '909', '50', '30~150', '15.88', '-', '15.88', '9.52', '-', '-', '25', '1200', '650', '300', '35', '220', 50, 1, 1.5, 3, '10A', '39', '50', 'Flare', 'I', '25', '-', '1300', '750', '380', '-');
INSERT INTO idus (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('R', 'UpperHighPresDuct', 'R410A', 'IH-90', 'IH-90', 'IH-90', 1, '-', '-', 9, 10, '-', '-', '0.052', '0.26', '1600', '1360', '1120', '50', '30~150', '15.88', '-', '15.88', '9.52', '-', '-', '25', '1200', '650', '300', '41', '220', 50, 1, 1.5, 3, '16A', '42', '50', 'Flare', 'I', '25', '-', '1300', '750', '380', '-');
INSERT INTO idus (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('R', 'UpperHighPresDuct', 'R410A', 'IH-112', 'IH-112', 'IH-112', 1, '-', '-', 11.2, 12.5, '-', '-', '0.059', '0.3', '1900', '1615', '1330', '50', '30~150', '15.88', '-', '15.88', '9.52', '-', '-', '25', '1200', '650', '300', '48', '220', 50, 1, 1.5, 3, '16A', '45', '50', 'Flare', 'I', '25', '-', '1300', '750', '380', '-');
INSERT INTO idus (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('R', 'UpperHighPresDuct', 'R410A', 'IH-140', 'IH-140', 'IH-140', 1, '-', '-', 14, 16, '-', '-', '0.07', '0.35', '2300', '1955', '1610', '50', '30~150', '15.88', '-', '15.88', '9.52', '-', '-', '25', '1200', '650', '300', '56', '220', 50, 1, 1.5, 3, '16A', '49', '50', 'Flare', 'I', '25', '-', '1300', '750', '380', '-');
INSERT INTO idus (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('R', 'NewWind', 'R410A', 'IF-140', 'IF-140', 'IF-140', 1, '-', '-', 14, 8.5, '-', '-', '0.042', '0.21', '1200', '1020', '840', '100', '50~200', '15.88', '-', '15.88', '9.52', '-', '-', '25', '1400', '800', '400', '56', '220', 50, 1, 1.5, 3, '16A', '49', '100', 'Flare', 'I', '25', '-', '1500', '900', '480', '-');
INSERT INTO idus (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('R', 'NewWind', 'R410A', 'IF-224', 'IF-224', 'IF-224', 1, '-', '-', 22.4, 14, '-', '-', '0.062', '0.31', '2000', '1700', '1400', '100', '50~200', '15.88', '-', '15.88', '9.52', '-', '-', '25', '1400', '800', '400', '81', '220', 50, 1, 1.5, 3, '16A', '62', '100', 'Flare', 'I', '25', '-', '1500', '900', '480', '-');
INSERT INTO idus (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('R', 'NewWind', 'R410A', 'IF-280', 'IF-280', 'IF-280', 1, '-', '-', 28, 17.5, '-', '-', '0.074', '0.37', '2500', '2125', '1750', '100', '50~200', '15.88', '-', '15.88', '9.52', '-', '-', '25', '1400', '800', '400', '98', '220', 50, 1, 1.5, 3, '16A', '70', '100', 'Flare', 'I', '25', '-', '1500', '900', '480', '-');
INSERT INTO idus (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('U', 'WallMounted', 'R410A', 'UW-22', 'UW-22', 'UW-22', 1, '-', '-', 2.2, 2.5, '-', '-', '0.024', '0.13', '480', '408', '336', '0', '-', '12.7', '-', '12.7', '6.35', '-', '-', '25', '845', '210', '290', '15', '208-230', 60, 1, 1.5, 3, '10A', '31', '0', 'Flare', 'I', '25', '-', '945', '310', '370', '-');
INSERT INTO idus (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('U', 'WallMounted', 'R410A', 'UW-28', 'UW-28', 'UW-28', 1, '-', '-', 2.8, 3.2, '-', '-', '0.026', '0.14', '540', '459', '378', '0', '-', '12.7', '-', '12.7', '6.35', '-', '-', '25', '845', '210', '290', '16', '208-230', 60, 1, 1.5, 3, '10A', '32', '0', 'Flare', 'I', '25', '-', '945', '310', '370', '-');
INSERT INTO idus (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('U', 'UpperFourWayCassette', 'R410A', 'UC-56', 'UC-56', 'UC-56', 1, '-', '-', 5.6, 6.3, '-', '-', '0.037', '0.2', '1020', '867', '714', '0', '-', '12.7', '-', '12.7', '6.35', '-', '-', '25', '840', '840', '250', '25', '208-230', 60, 1, 1.5, 3, '10A', '36', '0', 'Flare', 'I', '25', '-', '940', '940', '330', '-');
INSERT INTO idus (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('U', 'UpperLowPresDuct', 'R410A', 'UL-28', 'UL-28', 'UL-28', 1, '-', '-', 2.8, 3.2, '-', '-', '0.025', '0.13', '510', '433', '357', '10', '0~30', '12.7', '-', '12.7', '6.35', '-', '-', '25', '900', '450', '200', '16', '208-230', 60, 1, 1.5, 3, '10A', '32', '10', 'Flare', 'I', '25', '-', '1000', '550', '280', '-');
INSERT INTO idus (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('U', 'UpperHighPresDuct', 'R410A', 'UH-71', 'UH-71', 'UH-71', 1, '-', '-', 7.1, 8, '-', '-', '0.044', '0.24', '1300', '1105', '909', '50', '30~150', '15.88', '-', '15.88', '9.52', '-', '-', '25', '1200', '650', '300', '35', '208-230', 60, 1, 1.5, 3, '10A', '39', '50', 'Flare', 'I', '25', '-', '1300', '750', '380', '-');
INSERT INTO idus (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('U', 'NewWind', 'R410A', 'UF-140', 'UF-140', 'UF-140', 1, '-', '-', 14, 8.5, '-', '-', '0.042', '0.22', '1200', '1020', '840', '100', '50~200', '15.88', '-', '15.88', '9.52', '-', '-', '25', '1400', '800', '400', '56', '208-230', 60, 1, 1.5, 3, '16A', '49', '100', 'Flare', 'I', '25', '-', '1500', '900', '480', '-');

-- 室内机(英制, area 2): all values text, same names as the metric rows
DROP TABLE IF EXISTS idus_im;
CREATE TABLE idus_im (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Class TEXT,
    SeriesName TEXT,
    Refrigerant TEXT,
    Name TEXT,
    NameCN TEXT,
    NameCustomer TEXT,
    FuncType TEXT,
    Comment TEXT,
    PDF_Name TEXT,
    CoolCap TEXT,
    HeatCap TEXT,
    AiHeatPower TEXT,
    AiHeat_Curr TEXT,
    Fan_Power TEXT,
    Fan_Curr TEXT,
    WindVol TEXT,
    WindVol_M TEXT,
    WindVol_L TEXT,
    StaSurPres TEXT,
    AdjSurPres TEXT,
    GPipe_Unit TEXT,
    HighPressure TEXT,
    GasPipeDia TEXT,
    LiPipeDia TEXT,
    DPipe_Unit TEXT,
    DrPipeThickness TEXT,
    DrPipeODia TEXT,
    Length TEXT,
    Width TEXT,
    Height TEXT,
    Weight TEXT,
    Volt TEXT,
    Freq TEXT,
    Phases TEXT,
    PLineDia TEXT,
    PLineCount TEXT,
    Breaker TEXT,
    Noise TEXT,
    Static_Pressure TEXT,
    ConMethod TEXT,
    _Anti_electric_shock_protect_type TEXT,
    Drain_pipeDia TEXT,
    Drain_pipeThic TEXT,
    PacDim_W TEXT,
    PacDim_D TEXT,
    PacDim_H TEXT,
    AddRefrigerant TEXT
);
INSERT INTO idus_im (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('U', 'WallMounted', 'R410A', 'UW-22', 'UW-22', 'UW-22', '1', '-', '-', '7500', '8500', '-', '-', '0.024', '0.13', '283', '240', '198', '0', '-', '1/2', '-', '1/2', '1/4', '-', '-', '25', '33.3', '8.3', '11.4', '33', '208-230', '60', '1', '1.5', '3', '10A', '31', '0', 'Flare', 'I', '25', '-', '37.2', '12.2', '14.6', '-');
INSERT INTO idus_im (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('U', 'WallMounted', 'R410A', 'UW-28', 'UW-28', 'UW-28', '1', '-', '-', '9600', '10900', '-', '-', '0.026', '0.14', '318', '270', '222', '0', '-', '1/2', '-', '1/2', '1/4', '-', '-', '25', '33.3', '8.3', '11.4', '35', '208-230', '60', '1', '1.5', '3', '10A', '32', '0', 'Flare', 'I', '25', '-', '37.2', '12.2', '14.6', '-');
INSERT INTO idus_im (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('U', 'UpperFourWayCassette', 'R410A', 'UC-56', 'UC-56', 'UC-56', '1', '-', '-', '19100', '21500', '-', '-', '0.037', '0.2', '600', '510', '420', '0', '-', '1/2', '-', '1/2', '1/4', '-', '-', '25', '33.1', '33.1', '9.8', '55', '208-230', '60', '1', '1.5', '3', '10A', '36', '0', 'Flare', 'I', '25', '-', '37', '37', '13', '-');
INSERT INTO idus_im (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('U', 'UpperLowPresDuct', 'R410A', 'UL-28', 'UL-28', 'UL-28', '1', '-', '-', '9600', '10900', '-', '-', '0.025', '0.13', '300', '255', '210', '10', '0~30', '1/2', '-', '1/2', '1/4', '-', '-', '25', '35.4', '17.7', '7.9', '35', '208-230', '60', '1', '1.5', '3', '10A', '32', '10', 'Flare', 'I', '25', '-', '39.4', '21.7', '11', '-');
INSERT INTO idus_im (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('U', 'UpperHighPresDuct', 'R410A', 'UH-71', 'UH-71', 'UH-71', '1', '-', '-', '24200', '27300', '-', '-', '0.044', '0.24', '765', '650', '535', '50', '30~150', '5/8', '-', '5/8', '3/8', '-', '-', '25', '47.2', '25.6', '11.8', '77', '208-230', '60', '1', '1.5', '3', '10A', '39', '50', 'Flare', 'I', '25', '-', '51.2', '29.5', '15', '-');
INSERT INTO idus_im (Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name, CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) VALUES ('U', 'NewWind', 'R410A', 'UF-140', 'UF-140', 'UF-140', '1', '-', '-', '47800', '29000', '-', '-', '0.042', '0.22', '706', '600', '494', '100', '50~200', '5/8', '-', '5/8', '3/8', '-', '-', '25', '55.1', '31.5', '15.7', '123', '208-230', '60', '1', '1.5', '3', '16A', '49', '100', 'Flare', 'I', '25', '-', '59.1', '35.4', '18.9', '-');

-- 室外机(公制): SeriesName = Outdoor.SeriesName, FuncType = project function type; Components lists the modules of a combination
DROP TABLE IF EXISTS odus;
CREATE TABLE odus (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    SeriesName TEXT,
    Name TEXT,
    NameCN TEXT,
    Components TEXT,
    FuncType DOUBLE,
    Pic_Name TEXT,
    PDF_Name TEXT,
    Con_Boards DOUBLE,
    MaxIDUs DOUBLE,
    CoolCap DOUBLE,
    HeatCap DOUBLE,
    LtHtCap DOUBLE,
    Refrigerant TEXT,
    RefVol DOUBLE,
    Length TEXT,
    Width TEXT,
    Height TEXT,
    GPipe_Unit TEXT,
    HPGasPipeDia DOUBLE,
    GasPipeDia DOUBLE,
    LiPipeDia DOUBLE,
    CtrlMode DOUBLE,
    Weight DOUBLE,
    RatedCoPower DOUBLE,
    RatedHtPower DOUBLE,
    LtHtRatedPow DOUBLE,
    Climate TEXT,
    Volt TEXT,
    Freq DOUBLE,
    Phases DOUBLE,
    RatedCoCurr DOUBLE,
    RatedHtCurr DOUBLE,
    LtHtRatedCurr DOUBLE,
    PLineDia DOUBLE,
    PLineCount DOUBLE,
    Breaker TEXT,
    Noise DOUBLE,
    Compressor TEXT,
    Moisture_pro TEXT,
    ConMethod TEXT,
    DimInstall TEXT,
    PacDim_W TEXT,
    PacDim_D TEXT,
    PacDim_H TEXT,
    ModulesBranchName TEXT,
    NameCustomer TEXT,
    FitTFA DOUBLE,
    Pressure_Min INTEGER DEFAULT 0,
    Pressure_Max INTEGER DEFAULT 0,
    SysTypeName TEXT DEFAULT '-'
);
INSERT INTO odus (SeriesName, Name, NameCN, Components, FuncType, Pic_Name, PDF_Name, Con_Boards, MaxIDUs, CoolCap, HeatCap, LtHtCap, Refrigerant, RefVol, Length, Width, Height, GPipe_Unit, HPGasPipeDia, GasPipeDia, LiPipeDia, CtrlMode, Weight, RatedCoPower, RatedHtPower, LtHtRatedPow, Climate, Volt, Freq, Phases, RatedCoCurr, RatedHtCurr, LtHtRatedCurr, PLineDia, PLineCount, Breaker, Noise, Compressor, Moisture_pro, ConMethod, DimInstall, PacDim_W, PacDim_D, PacDim_H, ModulesBranchName, NameCustomer, FitTFA, Pressure_Min, Pressure_Max, SysTypeName) VALUES ('VX', 'VX-224', 'VX-224', '-', 1, 'odus.png', '-', 1, 13, 22.4, 25, 20, 'R410A', 5.6, '1690', '930', '765', '-', 0, 19.05, 9.52, 0, 217, 6.22, 6.41, 5.77, 'T1', '380', 50, 3, 10.5, 10.8, 9.7, 6, 5, '25A', 57, 'DC inverter', 'IPX4', 'Flare', '-', '990', '825', '1850', '-', 'VX-224', 0, 0, 80, '1');
INSERT INTO odus (SeriesName, Name, NameCN, Components, FuncType, Pic_Name, PDF_Name, Con_Boards, MaxIDUs, CoolCap, HeatCap, LtHtCap, Refrigerant, RefVol, Length, Width, Height, GPipe_Unit, HPGasPipeDia, GasPipeDia, LiPipeDia, CtrlMode, Weight, RatedCoPower, RatedHtPower, LtHtRatedPow, Climate, Volt, Freq, Phases, RatedCoCurr, RatedHtCurr, LtHtRatedCurr, PLineDia, PLineCount, Breaker, Noise, Compressor, Moisture_pro, ConMethod, DimInstall, PacDim_W, PacDim_D, PacDim_H, ModulesBranchName, NameCustomer, FitTFA, Pressure_Min, Pressure_Max, SysTypeName) VALUES ('VX', 'VX-280', 'VX-280', '-', 1, 'odus.png', '-', 1, 16, 28, 31.5, 25.2, 'R410A', 7, '1690', '930', '765', '-', 0, 22.22, 12.7, 0, 234, 7.78, 8.08, 7.27, 'T1', '380', 50, 3, 13.1, 13.6, 12.3, 6, 5, '32A', 58, 'DC inverter', 'IPX4', 'Flare', '-', '990', '825', '1850', '-', 'VX-280', 0, 0, 80, '1');
INSERT INTO odus (SeriesName, Name, NameCN, Components, FuncType, Pic_Name, PDF_Name, Con_Boards, MaxIDUs, CoolCap, HeatCap, LtHtCap, Refrigerant, RefVol, Length, Width, Height, GPipe_Unit, HPGasPipeDia, GasPipeDia, LiPipeDia, CtrlMode, Weight, RatedCoPower, RatedHtPower, LtHtRatedPow, Climate, Volt, Freq, Phases, RatedCoCurr, RatedHtCurr, LtHtRatedCurr, PLineDia, PLineCount, Breaker, Noise, Compressor, Moisture_pro, ConMethod, DimInstall, PacDim_W, PacDim_D, PacDim_H, ModulesBranchName, NameCustomer, FitTFA, Pressure_Min, Pressure_Max, SysTypeName) VALUES ('VX', 'VX-335', 'VX-335', '-', 1, 'odus.png', '-', 1, 19, 33.5, 37.5, 30, 'R410A', 8.4, '1690', '930', '765', '-', 0, 22.22, 12.7, 0, 250, 9.31, 9.62, 8.66, 'T1', '380', 50, 3, 15.7, 16.2, 14.6, 6, 5, '32A', 59, 'DC inverter', 'IPX4', 'Flare', '-', '990', '825', '1850', '-', 'VX-335', 0, 0, 80, '1');
INSERT INTO odus (SeriesName, Name, NameCN, Components, FuncType, Pic_Name, PDF_Name, Con_Boards, MaxIDUs, CoolCap, HeatCap, LtHtCap, Refrigerant, RefVol, Length, Width, Height, GPipe_Unit, HPGasPipeDia, GasPipeDia, LiPipeDia, CtrlMode, Weight, RatedCoPower, RatedHtPower, LtHtRatedPow, Climate, Volt, Freq, Phases, RatedCoCurr, RatedHtCurr, LtHtRatedCurr, PLineDia, PLineCount, Breaker, Noise, Compressor, Moisture_pro, ConMethod, DimInstall, PacDim_W, PacDim_D, PacDim_H, ModulesBranchName, NameCustomer, FitTFA, Pressure_Min, Pressure_Max, SysTypeName) VALUES ('VX', 'VX-400', 'VX-400', '-', 1, 'odus.png', '-', 1, 23, 40, 45, 36, 'R410A', 10, '1690', '1340', '765', '-', 0, 25.4, 12.7, 0, 270, 11.11, 11.54, 10.39, 'T1', '380', 50, 3, 18.8, 19.5, 17.5, 10, 5, '40A', 60, 'DC inverter', 'IPX4', 'Flare', '-', '1400', '825', '1850', '-', 'VX-400', 0, 0, 80, '1');
INSERT INTO odus (SeriesName, Name, NameCN, Components, FuncType, Pic_Name, PDF_Name, Con_Boards, MaxIDUs, CoolCap, HeatCap, LtHtCap, Refrigerant, RefVol, Length, Width, Height, GPipe_Unit, HPGasPipeDia, GasPipeDia, LiPipeDia, CtrlMode, Weight, RatedCoPower, RatedHtPower, LtHtRatedPow, Climate, Volt, Freq, Phases, RatedCoCurr, RatedHtCurr, LtHtRatedCurr, PLineDia, PLineCount, Breaker, Noise, Compressor, Moisture_pro, ConMethod, DimInstall, PacDim_W, PacDim_D, PacDim_H, ModulesBranchName, NameCustomer, FitTFA, Pressure_Min, Pressure_Max, SysTypeName) VALUES ('VX', 'VX-450', 'VX-450', '-', 1, 'odus.png', '-', 1, 26, 45, 50, 40, 'R410A', 11.2, '1690', '1340', '765', '-', 0, 25.4, 12.7, 0, 285, 12.5, 12.82, 11.54, 'T1', '380', 50, 3, 21.1, 21.6, 19.5, 10, 5, '40A', 60, 'DC inverter', 'IPX4', 'Flare', '-', '1400', '825', '1850', '-', 'VX-450', 0, 0, 80, '1');
INSERT INTO odus (SeriesName, Name, NameCN, Components, FuncType, Pic_Name, PDF_Name, Con_Boards, MaxIDUs, CoolCap, HeatCap, LtHtCap, Refrigerant, RefVol, Length, Width, Height, GPipe_Unit, HPGasPipeDia, GasPipeDia, LiPipeDia, CtrlMode, Weight, RatedCoPower, RatedHtPower, LtHtRatedPow, Climate, Volt, Freq, Phases, RatedCoCurr, RatedHtCurr, LtHtRatedCurr, PLineDia, PLineCount, Breaker, Noise, Compressor, Moisture_pro, ConMethod, DimInstall, PacDim_W, PacDim_D, PacDim_H, ModulesBranchName, NameCustomer, FitTFA, Pressure_Min, Pressure_Max, SysTypeName) VALUES ('VX', 'VR-224', 'VR-224', '-', 3, 'odus.png', '-', 1, 13, 22.4, 25, 20, 'R410A', 5.6, '1690', '930', '765', '-', 15.88, 19.05, 9.52, 0, 217, 6.22, 6.41, 5.77, 'T1', '380', 50, 3, 10.5, 10.8, 9.7, 6, 5, '25A', 57, 'DC inverter', 'IPX4', 'Flare', '-', '990', '825', '1850', '-', 'VR-224', 0, 0, 80, '1');
INSERT INTO odus (SeriesName, Name, NameCN, Components, FuncType, Pic_Name, PDF_Name, Con_Boards, MaxIDUs, CoolCap, HeatCap, LtHtCap, Refrigerant, RefVol, Length, Width, Height, GPipe_Unit, HPGasPipeDia, GasPipeDia, LiPipeDia, CtrlMode, Weight, RatedCoPower, RatedHtPower, LtHtRatedPow, Climate, Volt, Freq, Phases, RatedCoCurr, RatedHtCurr, LtHtRatedCurr, PLineDia, PLineCount, Breaker, Noise, Compressor, Moisture_pro, ConMethod, DimInstall, PacDim_W, PacDim_D, PacDim_H, ModulesBranchName, NameCustomer, FitTFA, Pressure_Min, Pressure_Max, SysTypeName) VALUES ('VX', 'VR-280', 'VR-280', '-', 3, 'odus.png', '-', 1, 16, 28, 31.5, 25.2, 'R410A', 7, '1690', '930', '765', '-', 19.05, 22.22, 12.7, 0, 234, 7.78, 8.08, 7.27, 'T1', '380', 50, 3, 13.1, 13.6, 12.3, 6, 5, '32A', 58, 'DC inverter', 'IPX4', 'Flare', '-', '990', '825', '1850', '-', 'VR-280', 0, 0, 80, '1');
INSERT INTO odus (SeriesName, Name, NameCN, Components, FuncType, Pic_Name, PDF_Name, Con_Boards, MaxIDUs, CoolCap, HeatCap, LtHtCap, Refrigerant, RefVol, Length, Width, Height, GPipe_Unit, HPGasPipeDia, GasPipeDia, LiPipeDia, CtrlMode, Weight, RatedCoPower, RatedHtPower, LtHtRatedPow, Climate, Volt, Freq, Phases, RatedCoCurr, RatedHtCurr, LtHtRatedCurr, PLineDia, PLineCount, Breaker, Noise, Compressor, Moisture_pro, ConMethod, DimInstall, PacDim_W, PacDim_D, PacDim_H, ModulesBranchName, NameCustomer, FitTFA, Pressure_Min, Pressure_Max, SysTypeName) VALUES ('VX', 'VR-335', 'VR-335', '-', 3, 'odus.png', '-', 1, 19, 33.5, 37.5, 30, 'R410A', 8.4, '1690', '930', '765', '-', 19.05, 22.22, 12.7, 0, 250, 9.31, 9.62, 8.66, 'T1', '380', 50, 3, 15.7, 16.2, 14.6, 6, 5, '32A', 59, 'DC inverter', 'IPX4', 'Flare', '-', '990', '825', '1850', '-', 'VR-335', 0, 0, 80, '1');
INSERT INTO odus (SeriesName, Name, NameCN, Components, FuncType, Pic_Name, PDF_Name, Con_Boards, MaxIDUs, CoolCap, HeatCap, LtHtCap, Refrigerant, RefVol, Length, Width, Height, GPipe_Unit, HPGasPipeDia, GasPipeDia, LiPipeDia, CtrlMode, Weight, RatedCoPower, RatedHtPower, LtHtRatedPow, Climate, Volt, Freq, Phases, RatedCoCurr, RatedHtCurr, LtHtRatedCurr, PLineDia, PLineCount, Breaker, Noise, Compressor, Moisture_pro, ConMethod, DimInstall, PacDim_W, PacDim_D, PacDim_H, ModulesBranchName, NameCustomer, FitTFA, Pressure_Min, Pressure_Max, SysTypeName) VALUES ('VX', 'VR-400', 'VR-400', '-', 3, 'odus.png', '-', 1, 23, 40, 45, 36, 'R410A', 10, '1690', '1340', '765', '-', 22.22, 25.4, 12.7, 0, 270, 11.11, 11.54, 10.39, 'T1', '380', 50, 3, 18.8, 19.5, 17.5, 10, 5, '40A', 60, 'DC inverter', 'IPX4', 'Flare', '-', '1400', '825', '1850', '-', 'VR-400', 0, 0, 80, '1');
INSERT INTO odus (SeriesName, Name, NameCN, Components, FuncType, Pic_Name, PDF_Name, Con_Boards, MaxIDUs, CoolCap, HeatCap, LtHtCap, Refrigerant, RefVol, Length, Width, Height, GPipe_Unit, HPGasPipeDia, GasPipeDia, LiPipeDia, CtrlMode, Weight, RatedCoPower, RatedHtPower, LtHtRatedPow, Climate, Volt, Freq, Phases, RatedCoCurr, RatedHtCurr, LtHtRatedCurr, PLineDia, PLineCount, Breaker, Noise, Compressor, Moisture_pro, ConMethod, DimInstall, PacDim_W, PacDim_D, PacDim_H, ModulesBranchName, NameCustomer, FitTFA, Pressure_Min, Pressure_Max, SysTypeName) VALUES ('VX', 'VX-615', 'VX-615', 'VX-280,VX-335', 1, 'odus.png', '-', 1, 36, 61.5, 69, 55.2, 'R410A', 15.4, '1690', '1340', '765', '-', 0, 28.58, 15.88, 0, 334, 17.08, 17.69, 15.92, 'T1', '380', 50, 3, 28.8, 29.9, 26.9, 10, 5, '63A', 62, 'DC inverter', 'IPX4', 'Flare', '-', '1400', '825', '1850', 'FQ-O01', 'VX-615', 0, 0, 80, '1');
INSERT INTO odus (SeriesName, Name, NameCN, Components, FuncType, Pic_Name, PDF_Name, Con_Boards, MaxIDUs, CoolCap, HeatCap, LtHtCap, Refrigerant, RefVol, Length, Width, Height, GPipe_Unit, HPGasPipeDia, GasPipeDia, LiPipeDia, CtrlMode, Weight, RatedCoPower, RatedHtPower, LtHtRatedPow, Climate, Volt, Freq, Phases, RatedCoCurr, RatedHtCurr, LtHtRatedCurr, PLineDia, PLineCount, Breaker, Noise, Compressor, Moisture_pro, ConMethod, DimInstall, PacDim_W, PacDim_D, PacDim_H, ModulesBranchName, NameCustomer, FitTFA, Pressure_Min, Pressure_Max, SysTypeName) VALUES ('VX', 'VY-224', 'VY-224', '-', 1, 'odus.png', '-', 1, 13, 22.4, 25, 20, 'R410A', 5.6, '1690', '930', '765', '-', 0, 19.05, 9.52, 0, 217, 6.22, 6.41, 5.77, 'T1', '208-230', 60, 3, 19.2, 19.8, 17.8, 6, 5, '25A', 57, 'DC inverter', 'IPX4', 'Flare', '-', '990', '825', '1850', '-', 'VY-224', 0, 0, 80, '1');
INSERT INTO odus (SeriesName, Name, NameCN, Components, FuncType, Pic_Name, PDF_Name, Con_Boards, MaxIDUs, CoolCap, HeatCap, LtHtCap, Refrigerant, RefVol, Length, Width, Height, GPipe_Unit, HPGasPipeDia, GasPipeDia, LiPipeDia, CtrlMode, Weight, RatedCoPower, RatedHtPower, LtHtRatedPow, Climate, Volt, Freq, Phases, RatedCoCurr, RatedHtCurr, LtHtRatedCurr, PLineDia, PLineCount, Breaker, Noise, Compressor, Moisture_pro, ConMethod, DimInstall, PacDim_W, PacDim_D, PacDim_H, ModulesBranchName, NameCustomer, FitTFA, Pressure_Min, Pressure_Max, SysTypeName) VALUES ('VX', 'VY-280', 'VY-280', '-', 1, 'odus.png', '-', 1, 16, 28, 31.5, 25.2, 'R410A', 7, '1690', '930', '765', '-', 0, 22.22, 12.7, 0, 234, 7.78, 8.08, 7.27, 'T1', '208-230', 60, 3, 24, 24.9, 22.4, 6, 5, '32A', 58, 'DC inverter', 'IPX4', 'Flare', '-', '990', '825', '1850', '-', 'VY-280', 0, 0, 80, '1');
INSERT INTO odus (SeriesName, Name, NameCN, Components, FuncType, Pic_Name, PDF_Name, Con_Boards, MaxIDUs, CoolCap, HeatCap, LtHtCap, Refrigerant, RefVol, Length, Width, Height, GPipe_Unit, HPGasPipeDia, GasPipeDia, LiPipeDia, CtrlMode, Weight, RatedCoPower, RatedHtPower, LtHtRatedPow, Climate, Volt, Freq, Phases, RatedCoCurr, RatedHtCurr, LtHtRatedCurr, PLineDia, PLineCount, Breaker, Noise, Compressor, Moisture_pro, ConMethod, DimInstall, PacDim_W, PacDim_D, PacDim_H, ModulesBranchName, NameCustomer, FitTFA, Pressure_Min, Pressure_Max, SysTypeName) VALUES ('VX', 'VZ-280', 'VZ-280', '-', 3, 'odus.png', '-', 1, 16, 28, 31.5, 25.2, 'R410A', 7, '1690', '930', '765', '-', 19.05, 22.22, 12.7, 0, 234, 7.78, 8.08, 7.27, 'T1', '208-230', 60, 3, 24, 24.9, 22.4, 6, 5, '32A', 58, 'DC inverter', 'IPX4', 'Flare', '-', '990', '825', '1850', '-', 'VZ-280', 0, 0, 80, '1');

-- 室外机(英制, area 2): all values text
DROP TABLE IF EXISTS odus_im;
CREATE TABLE odus_im (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    SeriesName TEXT,
    Name TEXT,
    NameCN TEXT,
    Components TEXT,
    FuncType TEXT,
    Pic_Name TEXT,
    PDF_Name TEXT,
    Con_Boards TEXT,
    MaxIDUs TEXT,
    CoolCap TEXT,
    HeatCap TEXT,
    LtHtCap TEXT,
    Refrigerant TEXT,
    RefVol TEXT,
    Length TEXT,
    Width TEXT,
    Height TEXT,
    GPipe_Unit TEXT,
    HPGasPipeDia TEXT,
    GasPipeDia TEXT,
    LiPipeDia TEXT,
    CtrlMode TEXT,
    Weight TEXT,
    RatedCoPower TEXT,
    RatedHtPower TEXT,
    LtHtRatedPow TEXT,
    Climate TEXT,
    Volt TEXT,
    Freq TEXT,
    Phases TEXT,
    RatedCoCurr TEXT,
    RatedHtCurr TEXT,
    LtHtRatedCurr TEXT,
    PLineDia TEXT,
    PLineCount TEXT,
    Breaker TEXT,
    Noise TEXT,
    Compressor TEXT,
    Moisture_pro TEXT,
    ConMethod TEXT,
    DimInstall TEXT,
    PacDim_W TEXT,
    PacDim_D TEXT,
    PacDim_H TEXT,
    ModulesBranchName TEXT,
    NameCustomer TEXT,
    FitTFA TEXT,
    Pressure_Min TEXT DEFAULT '0',
    Pressure_Max TEXT DEFAULT '0',
    SysTypeName TEXT DEFAULT '-'
);
INSERT INTO odus_im (SeriesName, Name, NameCN, Components, FuncType, Pic_Name, PDF_Name, Con_Boards, MaxIDUs, CoolCap, HeatCap, LtHtCap, Refrigerant, RefVol, Length, Width, Height, GPipe_Unit, HPGasPipeDia, GasPipeDia, LiPipeDia, CtrlMode, Weight, RatedCoPower, RatedHtPower, LtHtRatedPow, Climate, Volt, Freq, Phases, RatedCoCurr, RatedHtCurr, LtHtRatedCurr, PLineDia, PLineCount, Breaker, Noise, Compressor, Moisture_pro, ConMethod, DimInstall, PacDim_W, PacDim_D, PacDim_H, ModulesBranchName, NameCustomer, FitTFA, Pressure_Min, Pressure_Max, SysTypeName) VALUES ('VX', 'VY-224', 'VY-224', '-', '1', 'odus.png', '-', '1', '13', '76400', '85300', '68200', 'R410A', '12.3', '66.5', '36.6', '30.1', 'in', '-', '3/4', '3/8', '0', '478', '6.22', '6.41', '5.77', 'T1', '208-230', '60', '3', '19.2', '19.8', '17.8', '6', '5', '25A', '57', 'DC inverter', 'IPX4', 'Flare', '-', '39', '32.5', '72.8', '-', 'VY-224', '0', '0', '80', '1');
INSERT INTO odus_im (SeriesName, Name, NameCN, Components, FuncType, Pic_Name, PDF_Name, Con_Boards, MaxIDUs, CoolCap, HeatCap, LtHtCap, Refrigerant, RefVol, Length, Width, Height, GPipe_Unit, HPGasPipeDia, GasPipeDia, LiPipeDia, CtrlMode, Weight, RatedCoPower, RatedHtPower, LtHtRatedPow, Climate, Volt, Freq, Phases, RatedCoCurr, RatedHtCurr, LtHtRatedCurr, PLineDia, PLineCount, Breaker, Noise, Compressor, Moisture_pro, ConMethod, DimInstall, PacDim_W, PacDim_D, PacDim_H, ModulesBranchName, NameCustomer, FitTFA, Pressure_Min, Pressure_Max, SysTypeName) VALUES ('VX', 'VY-280', 'VY-280', '-', '1', 'odus.png', '-', '1', '16', '95500', '107500', '86000', 'R410A', '15.4', '66.5', '36.6', '30.1', 'in', '-', '7/8', '1/2', '0', '516', '7.78', '8.08', '7.27', 'T1', '208-230', '60', '3', '24', '24.9', '22.4', '6', '5', '32A', '58', 'DC inverter', 'IPX4', 'Flare', '-', '39', '32.5', '72.8', '-', 'VY-280', '0', '0', '80', '1');
INSERT INTO odus_im (SeriesName, Name, NameCN, Components, FuncType, Pic_Name, PDF_Name, Con_Boards, MaxIDUs, CoolCap, HeatCap, LtHtCap, Refrigerant, RefVol, Length, Width, Height, GPipe_Unit, HPGasPipeDia, GasPipeDia, LiPipeDia, CtrlMode, Weight, RatedCoPower, RatedHtPower, LtHtRatedPow, Climate, Volt, Freq, Phases, RatedCoCurr, RatedHtCurr, LtHtRatedCurr, PLineDia, PLineCount, Breaker, Noise, Compressor, Moisture_pro, ConMethod, DimInstall, PacDim_W, PacDim_D, PacDim_H, ModulesBranchName, NameCustomer, FitTFA, Pressure_Min, Pressure_Max, SysTypeName) VALUES ('VX', 'VZ-280', 'VZ-280', '-', '3', 'odus.png', '-', '1', '16', '95500', '107500', '86000', 'R410A', '15.4', '66.5', '36.6', '30.1', 'in', '3/4', '7/8', '1/2', '0', '516', '7.78', '8.08', '7.27', 'T1', '208-230', '60', '3', '24', '24.9', '22.4', '6', '5', '32A', '58', 'DC inverter', 'IPX4', 'Flare', '-', '39', '32.5', '72.8', '-', 'VZ-280', '0', '0', '80', '1');

-- 房间推荐室内机类型: RoomId = Room.RoomId, IndoorSerialId = IndoorSerial.ID, DisPlay = order
DROP TABLE IF EXISTS IdusRecommend;
CREATE TABLE IdusRecommend (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    AreaId INTEGER,
    RoomId INTEGER,
    IndoorSerialId INTEGER,
    DisPlay INTEGER
);
INSERT INTO IdusRecommend (AreaId, RoomId, IndoorSerialId, DisPlay) VALUES (1, 1, 2, 1);
INSERT INTO IdusRecommend (AreaId, RoomId, IndoorSerialId, DisPlay) VALUES (1, 1, 3, 2);
INSERT INTO IdusRecommend (AreaId, RoomId, IndoorSerialId, DisPlay) VALUES (1, 2, 2, 1);
INSERT INTO IdusRecommend (AreaId, RoomId, IndoorSerialId, DisPlay) VALUES (1, 2, 4, 2);
INSERT INTO IdusRecommend (AreaId, RoomId, IndoorSerialId, DisPlay) VALUES (1, 3, 3, 1);
INSERT INTO IdusRecommend (AreaId, RoomId, IndoorSerialId, DisPlay) VALUES (1, 3, 1, 2);
INSERT INTO IdusRecommend (AreaId, RoomId, IndoorSerialId, DisPlay) VALUES (1, 4, 1, 1);
INSERT INTO IdusRecommend (AreaId, RoomId, IndoorSerialId, DisPlay) VALUES (1, 4, 3, 2);
INSERT INTO IdusRecommend (AreaId, RoomId, IndoorSerialId, DisPlay) VALUES (1, 5, 2, 1);
INSERT INTO IdusRecommend (AreaId, RoomId, IndoorSerialId, DisPlay) VALUES (1, 5, 4, 2);
INSERT INTO IdusRecommend (AreaId, RoomId, IndoorSerialId, DisPlay) VALUES (1, 6, 4, 1);
INSERT INTO IdusRecommend (AreaId, RoomId, IndoorSerialId, DisPlay) VALUES (1, 6, 2, 2);
INSERT INTO IdusRecommend (AreaId, RoomId, IndoorSerialId, DisPlay) VALUES (2, 1, 4, 1);
INSERT INTO IdusRecommend (AreaId, RoomId, IndoorSerialId, DisPlay) VALUES (2, 2, 4, 1);
INSERT INTO IdusRecommend (AreaId, RoomId, IndoorSerialId, DisPlay) VALUES (2, 3, 1, 1);
INSERT INTO IdusRecommend (AreaId, RoomId, IndoorSerialId, DisPlay) VALUES (2, 4, 1, 1);
INSERT INTO IdusRecommend (AreaId, RoomId, IndoorSerialId, DisPlay) VALUES (2, 5, 4, 1);
INSERT INTO IdusRecommend (AreaId, RoomId, IndoorSerialId, DisPlay) VALUES (2, 6, 4, 1);

-- 风管机/新风机静压: Pressure_Optional "a~b" range; CapacityMin/CapacityMax 0 = no limit
DROP TABLE IF EXISTS IdusPressure;
CREATE TABLE IdusPressure (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    DisPlay INTEGER,
    IndoorSerialId INTEGER,
    Description TEXT,
    IsNewWind BOOLEAN
);
INSERT INTO IdusPressure (ID, DisPlay, IndoorSerialId, Description, IsNewWind) VALUES (1, 1, 3, '低静压风管机静压', 0);
INSERT INTO IdusPressure (ID, DisPlay, IndoorSerialId, Description, IsNewWind) VALUES (2, 1, 4, '高静压风管机静压', 0);
INSERT INTO IdusPressure (ID, DisPlay, IndoorSerialId, Description, IsNewWind) VALUES (3, 1, 5, '新风机静压', 1);
DROP TABLE IF EXISTS IdusPressureItem;
CREATE TABLE IdusPressureItem (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    IdusPressureId INTEGER,
    Model TEXT,
    DefaultPressure INTEGER,
    Pressure_Optional TEXT,
    CapacityMin INTEGER,
    Desctiption TEXT,
    CapacityMax INTEGER
);
INSERT INTO IdusPressureItem (IdusPressureId, Model, DefaultPressure, Pressure_Optional, CapacityMin, Desctiption, CapacityMax) VALUES (1, 'IL-22', 10, '0~30', 0, '-', 0);
INSERT INTO IdusPressureItem (IdusPressureId, Model, DefaultPressure, Pressure_Optional, CapacityMin, Desctiption, CapacityMax) VALUES (1, 'IL-28', 10, '0~30', 0, '-', 0);
INSERT INTO IdusPressureItem (IdusPressureId, Model, DefaultPressure, Pressure_Optional, CapacityMin, Desctiption, CapacityMax) VALUES (1, 'IL-36', 10, '0~30', 0, '-', 0);
INSERT INTO IdusPressureItem (IdusPressureId, Model, DefaultPressure, Pressure_Optional, CapacityMin, Desctiption, CapacityMax) VALUES (1, 'IL-45', 10, '0~30', 0, '-', 0);
INSERT INTO IdusPressureItem (IdusPressureId, Model, DefaultPressure, Pressure_Optional, CapacityMin, Desctiption, CapacityMax) VALUES (1, 'IL-56', 10, '0~30', 0, '-', 0);
INSERT INTO IdusPressureItem (IdusPressureId, Model, DefaultPressure, Pressure_Optional, CapacityMin, Desctiption, CapacityMax) VALUES (2, 'IH-71', 50, '30~150', 0, '-', 0);
INSERT INTO IdusPressureItem (IdusPressureId, Model, DefaultPressure, Pressure_Optional, CapacityMin, Desctiption, CapacityMax) VALUES (2, 'IH-90', 50, '30~150', 0, '-', 0);
INSERT INTO IdusPressureItem (IdusPressureId, Model, DefaultPressure, Pressure_Optional, CapacityMin, Desctiption, CapacityMax) VALUES (2, 'IH-112', 50, '30~150', 0, '-', 0);
INSERT INTO IdusPressureItem (IdusPressureId, Model, DefaultPressure, Pressure_Optional, CapacityMin, Desctiption, CapacityMax) VALUES (2, 'IH-140', 50, '30~150', 0, '-', 0);
INSERT INTO IdusPressureItem (IdusPressureId, Model, DefaultPressure, Pressure_Optional, CapacityMin, Desctiption, CapacityMax) VALUES (3, 'IF-140', 100, '50~200', 0, '-', 0);
INSERT INTO IdusPressureItem (IdusPressureId, Model, DefaultPressure, Pressure_Optional, CapacityMin, Desctiption, CapacityMax) VALUES (3, 'IF-224', 100, '50~200', 0, '-', 0);
INSERT INTO IdusPressureItem (IdusPressureId, Model, DefaultPressure, Pressure_Optional, CapacityMin, Desctiption, CapacityMax) VALUES (3, 'IF-280', 100, '50~200', 0, '-', 0);
INSERT INTO IdusPressureItem (IdusPressureId, Model, DefaultPressure, Pressure_Optional, CapacityMin, Desctiption, CapacityMax) VALUES (1, 'UL-28', 10, '0~30', 0, '-', 0);
INSERT INTO IdusPressureItem (IdusPressureId, Model, DefaultPressure, Pressure_Optional, CapacityMin, Desctiption, CapacityMax) VALUES (2, 'UH-71', 50, '30~150', 0, '-', 0);
INSERT INTO IdusPressureItem (IdusPressureId, Model, DefaultPressure, Pressure_Optional, CapacityMin, Desctiption, CapacityMax) VALUES (3, 'UF-140', 100, '50~200', 0, '-', 0);

-- 新风机推荐
DROP TABLE IF EXISTS NewWindPressure;
CREATE TABLE NewWindPressure (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Model TEXT,
    AreaId INTEGER,
    Pressure_Optional TEXT,
    Parameter TEXT,
    Type INTEGER,
    IsRecommend BOOLEAN
);
INSERT INTO NewWindPressure (Model, AreaId, Pressure_Optional, Parameter, Type, IsRecommend) VALUES ('IF-140', 1, '50~200', '-', 1, 1);
INSERT INTO NewWindPressure (Model, AreaId, Pressure_Optional, Parameter, Type, IsRecommend) VALUES ('IF-224', 1, '50~200', '-', 1, 1);
INSERT INTO NewWindPressure (Model, AreaId, Pressure_Optional, Parameter, Type, IsRecommend) VALUES ('IF-280', 1, '50~200', '-', 1, 1);
INSERT INTO NewWindPressure (Model, AreaId, Pressure_Optional, Parameter, Type, IsRecommend) VALUES ('UF-140', 2, '50~200', '-', 1, 1);

-- 分歧管型号 by load (kW, "-" = open bound): Type 0 indoor two-pipe, 1 indoor three-pipe, 2/3 outdoor side two/three-pipe, 4 mode-converter union kit
DROP TABLE IF EXISTS BranchModel;
CREATE TABLE BranchModel (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    AreaID INTEGER,
    BranchModel TEXT,
    LoadMin TEXT,
    LoadMax TEXT,
    Type TEXT
);
INSERT INTO BranchModel (AreaID, BranchModel, LoadMin, LoadMax, Type) VALUES (1, 'FQ-A01', '-', '16.8', '0');
INSERT INTO BranchModel (AreaID, BranchModel, LoadMin, LoadMax, Type) VALUES (1, 'FQ-A02', '16.8', '33.5', '0');
INSERT INTO BranchModel (AreaID, BranchModel, LoadMin, LoadMax, Type) VALUES (1, 'FQ-A03', '33.5', '70', '0');
INSERT INTO BranchModel (AreaID, BranchModel, LoadMin, LoadMax, Type) VALUES (1, 'FQ-A04', '70', '-', '0');
INSERT INTO BranchModel (AreaID, BranchModel, LoadMin, LoadMax, Type) VALUES (1, 'FQ-B01', '-', '16.8', '1');
INSERT INTO BranchModel (AreaID, BranchModel, LoadMin, LoadMax, Type) VALUES (1, 'FQ-B02', '16.8', '33.5', '1');
INSERT INTO BranchModel (AreaID, BranchModel, LoadMin, LoadMax, Type) VALUES (1, 'FQ-B03', '33.5', '-', '1');
INSERT INTO BranchModel (AreaID, BranchModel, LoadMin, LoadMax, Type) VALUES (1, 'FQ-O01', '-', '-', '2');
INSERT INTO BranchModel (AreaID, BranchModel, LoadMin, LoadMax, Type) VALUES (1, 'FQ-O02', '-', '-', '3');
INSERT INTO BranchModel (AreaID, BranchModel, LoadMin, LoadMax, Type) VALUES (1, 'FQ-M01', '-', '-', '4');
INSERT INTO BranchModel (AreaID, BranchModel, LoadMin, LoadMax, Type) VALUES (2, 'FQ-A01', '-', '16.8', '0');
INSERT INTO BranchModel (AreaID, BranchModel, LoadMin, LoadMax, Type) VALUES (2, 'FQ-A02', '16.8', '33.5', '0');
INSERT INTO BranchModel (AreaID, BranchModel, LoadMin, LoadMax, Type) VALUES (2, 'FQ-A03', '33.5', '70', '0');
INSERT INTO BranchModel (AreaID, BranchModel, LoadMin, LoadMax, Type) VALUES (2, 'FQ-A04', '70', '-', '0');
INSERT INTO BranchModel (AreaID, BranchModel, LoadMin, LoadMax, Type) VALUES (2, 'FQ-B01', '-', '16.8', '1');
INSERT INTO BranchModel (AreaID, BranchModel, LoadMin, LoadMax, Type) VALUES (2, 'FQ-B02', '16.8', '33.5', '1');
INSERT INTO BranchModel (AreaID, BranchModel, LoadMin, LoadMax, Type) VALUES (2, 'FQ-B03', '33.5', '-', '1');
INSERT INTO BranchModel (AreaID, BranchModel, LoadMin, LoadMax, Type) VALUES (2, 'FQ-O01', '-', '-', '2');
INSERT INTO BranchModel (AreaID, BranchModel, LoadMin, LoadMax, Type) VALUES (2, 'FQ-O02', '-', '-', '3');
INSERT INTO BranchModel (AreaID, BranchModel, LoadMin, LoadMax, Type) VALUES (2, 'FQ-M01', '-', '-', '4');

-- 室外机连接管管径 (mm) per outdoor model: Type 1/2/3 heat recovery main/module/combination pipe, 4/5/6 the same for other systems;
-- GTubeDiameter2 is the high-pressure gas pipe of three-pipe systems, empty for two-pipe
DROP TABLE IF EXISTS OdusTubeTie;
CREATE TABLE OdusTubeTie (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    OutdoorModel TEXT,
    LTubeDiameter TEXT,
    GTubeDiameter1 TEXT,
    GTubeDiameter2 TEXT,
    AreaId INTEGER,
    Type INTEGER
);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VX-224', '9.52', '19.05', '', 1, 4);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VX-224', '9.52', '19.05', '', 1, 5);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VX-224', '9.52', '19.05', '', 1, 6);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VX-280', '12.7', '22.22', '', 1, 4);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VX-280', '12.7', '22.22', '', 1, 5);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VX-280', '12.7', '22.22', '', 1, 6);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VX-335', '12.7', '22.22', '', 1, 4);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VX-335', '12.7', '22.22', '', 1, 5);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VX-335', '12.7', '22.22', '', 1, 6);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VX-400', '12.7', '25.4', '', 1, 4);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VX-400', '12.7', '25.4', '', 1, 5);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VX-400', '12.7', '25.4', '', 1, 6);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VX-450', '12.7', '25.4', '', 1, 4);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VX-450', '12.7', '25.4', '', 1, 5);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VX-450', '12.7', '25.4', '', 1, 6);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VR-224', '9.52', '19.05', '15.88', 1, 1);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VR-224', '9.52', '19.05', '15.88', 1, 2);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VR-224', '9.52', '19.05', '15.88', 1, 3);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VR-280', '12.7', '22.22', '19.05', 1, 1);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VR-280', '12.7', '22.22', '19.05', 1, 2);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VR-280', '12.7', '22.22', '19.05', 1, 3);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VR-335', '12.7', '22.22', '19.05', 1, 1);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VR-335', '12.7', '22.22', '19.05', 1, 2);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VR-335', '12.7', '22.22', '19.05', 1, 3);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VR-400', '12.7', '25.4', '22.22', 1, 1);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VR-400', '12.7', '25.4', '22.22', 1, 2);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VR-400', '12.7', '25.4', '22.22', 1, 3);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VX-615', '15.88', '28.58', '', 1, 4);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VX-615', '15.88', '28.58', '', 1, 5);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VX-615', '15.88', '28.58', '', 1, 6);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VY-224', '9.52', '19.05', '', 2, 4);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VY-224', '9.52', '19.05', '', 2, 5);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VY-224', '9.52', '19.05', '', 2, 6);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VY-280', '12.7', '22.22', '', 2, 4);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VY-280', '12.7', '22.22', '', 2, 5);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VY-280', '12.7', '22.22', '', 2, 6);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VZ-280', '12.7', '22.22', '19.05', 2, 1);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VZ-280', '12.7', '22.22', '19.05', 2, 2);
INSERT INTO OdusTubeTie (OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES ('VZ-280', '12.7', '22.22', '19.05', 2, 3);

-- 室内机/分歧管连接管管径 (mm) by capacity range (MinEnergy, MaxEnergy] in kW, NULL = open bound:
-- Type 1 heat-recovery branch, 2 from mode converter, 3 heat-recovery indoor from branch, 4 indoor, 5 branch, 6/7 joint between outdoor modules (heat recovery / other)
DROP TABLE IF EXISTS IdusBranchTubeTie;
CREATE TABLE IdusBranchTubeTie (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    MinEnergy DOUBLE,
    MaxEnergy DOUBLE,
    LTubeDiameter DOUBLE,
    GTubeDiameter1 DOUBLE,
    GTubeDiameter2 DOUBLE,
    AreaId INTEGER,
    Type INTEGER
);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (NULL, 16.8, 9.52, 15.88, 12.7, 1, 1);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (16.8, 33.5, 12.7, 22.22, 19.05, 1, 1);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (33.5, 50, 15.88, 28.58, 25.4, 1, 1);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (50, NULL, 19.05, 34.92, 31.75, 1, 1);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (NULL, 5.6, 6.35, 12.7, NULL, 1, 2);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (5.6, 16.8, 9.52, 15.88, NULL, 1, 2);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (16.8, NULL, 9.52, 19.05, NULL, 1, 2);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (NULL, 5.6, 6.35, 12.7, 9.52, 1, 3);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (5.6, 16.8, 9.52, 15.88, 12.7, 1, 3);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (16.8, NULL, 9.52, 19.05, 15.88, 1, 3);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (NULL, 5.6, 6.35, 12.7, NULL, 1, 4);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (5.6, 16.8, 9.52, 15.88, NULL, 1, 4);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (16.8, NULL, 9.52, 19.05, NULL, 1, 4);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (NULL, 16.8, 9.52, 15.88, NULL, 1, 5);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (16.8, 33.5, 12.7, 22.22, NULL, 1, 5);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (33.5, 50, 15.88, 28.58, NULL, 1, 5);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (50, NULL, 19.05, 34.92, NULL, 1, 5);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (NULL, 16.8, 9.52, 15.88, 12.7, 1, 6);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (16.8, 33.5, 12.7, 22.22, 19.05, 1, 6);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (33.5, 50, 15.88, 28.58, 25.4, 1, 6);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (50, NULL, 19.05, 34.92, 31.75, 1, 6);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (NULL, 16.8, 9.52, 15.88, NULL, 1, 7);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (16.8, 33.5, 12.7, 22.22, NULL, 1, 7);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (33.5, 50, 15.88, 28.58, NULL, 1, 7);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (50, NULL, 19.05, 34.92, NULL, 1, 7);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (NULL, 16.8, 9.52, 15.88, 12.7, 2, 1);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (16.8, 33.5, 12.7, 22.22, 19.05, 2, 1);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (33.5, 50, 15.88, 28.58, 25.4, 2, 1);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (50, NULL, 19.05, 34.92, 31.75, 2, 1);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (NULL, 5.6, 6.35, 12.7, NULL, 2, 2);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (5.6, 16.8, 9.52, 15.88, NULL, 2, 2);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (16.8, NULL, 9.52, 19.05, NULL, 2, 2);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (NULL, 5.6, 6.35, 12.7, 9.52, 2, 3);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (5.6, 16.8, 9.52, 15.88, 12.7, 2, 3);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (16.8, NULL, 9.52, 19.05, 15.88, 2, 3);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (NULL, 5.6, 6.35, 12.7, NULL, 2, 4);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (5.6, 16.8, 9.52, 15.88, NULL, 2, 4);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (16.8, NULL, 9.52, 19.05, NULL, 2, 4);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (NULL, 16.8, 9.52, 15.88, NULL, 2, 5);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (16.8, 33.5, 12.7, 22.22, NULL, 2, 5);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (33.5, 50, 15.88, 28.58, NULL, 2, 5);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (50, NULL, 19.05, 34.92, NULL, 2, 5);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (NULL, 16.8, 9.52, 15.88, 12.7, 2, 6);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (16.8, 33.5, 12.7, 22.22, 19.05, 2, 6);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (33.5, 50, 15.88, 28.58, 25.4, 2, 6);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (50, NULL, 19.05, 34.92, 31.75, 2, 6);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (NULL, 16.8, 9.52, 15.88, NULL, 2, 7);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (16.8, 33.5, 12.7, 22.22, NULL, 2, 7);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (33.5, 50, 15.88, 28.58, NULL, 2, 7);
INSERT INTO IdusBranchTubeTie (MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, AreaId, Type) VALUES (50, NULL, 19.05, 34.92, NULL, 2, 7);

-- 冷媒追加量: ParaType 1 (metric) / 3 (North America) liquid pipe size (mm) -> kg per metre
DROP TABLE IF EXISTS CalculateParameter;
CREATE TABLE CalculateParameter (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ParaValue TEXT,
    OtherParaValue TEXT,
    ParaRangeMin TEXT,
    ParaRangeMax TEXT,
    OtherMin TEXT,
    OtherMax TEXT,
    ParaType TEXT,
    CalculateValue TEXT,
    ParaValue_1 TEXT
);
INSERT INTO CalculateParameter (ParaValue, OtherParaValue, ParaRangeMin, ParaRangeMax, OtherMin, OtherMax, ParaType, CalculateValue, ParaValue_1) VALUES ('6.35', '-', '-', '-', '-', '-', '1', '0.022', '-');
INSERT INTO CalculateParameter (ParaValue, OtherParaValue, ParaRangeMin, ParaRangeMax, OtherMin, OtherMax, ParaType, CalculateValue, ParaValue_1) VALUES ('9.52', '-', '-', '-', '-', '-', '1', '0.054', '-');
INSERT INTO CalculateParameter (ParaValue, OtherParaValue, ParaRangeMin, ParaRangeMax, OtherMin, OtherMax, ParaType, CalculateValue, ParaValue_1) VALUES ('12.7', '-', '-', '-', '-', '-', '1', '0.11', '-');
INSERT INTO CalculateParameter (ParaValue, OtherParaValue, ParaRangeMin, ParaRangeMax, OtherMin, OtherMax, ParaType, CalculateValue, ParaValue_1) VALUES ('15.88', '-', '-', '-', '-', '-', '1', '0.17', '-');
INSERT INTO CalculateParameter (ParaValue, OtherParaValue, ParaRangeMin, ParaRangeMax, OtherMin, OtherMax, ParaType, CalculateValue, ParaValue_1) VALUES ('19.05', '-', '-', '-', '-', '-', '1', '0.25', '-');
INSERT INTO CalculateParameter (ParaValue, OtherParaValue, ParaRangeMin, ParaRangeMax, OtherMin, OtherMax, ParaType, CalculateValue, ParaValue_1) VALUES ('6.35', '-', '-', '-', '-', '-', '3', '0.022', '-');
INSERT INTO CalculateParameter (ParaValue, OtherParaValue, ParaRangeMin, ParaRangeMax, OtherMin, OtherMax, ParaType, CalculateValue, ParaValue_1) VALUES ('9.52', '-', '-', '-', '-', '-', '3', '0.054', '-');
INSERT INTO CalculateParameter (ParaValue, OtherParaValue, ParaRangeMin, ParaRangeMax, OtherMin, OtherMax, ParaType, CalculateValue, ParaValue_1) VALUES ('12.7', '-', '-', '-', '-', '-', '3', '0.11', '-');
INSERT INTO CalculateParameter (ParaValue, OtherParaValue, ParaRangeMin, ParaRangeMax, OtherMin, OtherMax, ParaType, CalculateValue, ParaValue_1) VALUES ('15.88', '-', '-', '-', '-', '-', '3', '0.17', '-');
INSERT INTO CalculateParameter (ParaValue, OtherParaValue, ParaRangeMin, ParaRangeMax, OtherMin, OtherMax, ParaType, CalculateValue, ParaValue_1) VALUES ('19.05', '-', '-', '-', '-', '-', '3', '0.25', '-');

-- 断路器和电线截面 by total indoor current (A, both bounds inclusive); sections in mm2
DROP TABLE IF EXISTS IdusCapacity;
CREATE TABLE IdusCapacity (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Area_ID INTEGER,
    MaxCapacity DOUBLE,
    IdusCapacity DOUBLE,
    MinCapacity DOUBLE,
    ConductingSectional DOUBLE,
    GroundSectional DOUBLE,
    Type DOUBLE
);
INSERT INTO IdusCapacity (Area_ID, MaxCapacity, IdusCapacity, MinCapacity, ConductingSectional, GroundSectional, Type) VALUES (1, 10, 16, 0, 2.5, 2.5, 1);
INSERT INTO IdusCapacity (Area_ID, MaxCapacity, IdusCapacity, MinCapacity, ConductingSectional, GroundSectional, Type) VALUES (1, 20, 25, 10, 4, 4, 1);
INSERT INTO IdusCapacity (Area_ID, MaxCapacity, IdusCapacity, MinCapacity, ConductingSectional, GroundSectional, Type) VALUES (1, 32, 40, 20, 6, 6, 1);
INSERT INTO IdusCapacity (Area_ID, MaxCapacity, IdusCapacity, MinCapacity, ConductingSectional, GroundSectional, Type) VALUES (1, 50, 63, 32, 10, 10, 1);
INSERT INTO IdusCapacity (Area_ID, MaxCapacity, IdusCapacity, MinCapacity, ConductingSectional, GroundSectional, Type) VALUES (2, 10, 16, 0, 2.5, 2.5, 1);
INSERT INTO IdusCapacity (Area_ID, MaxCapacity, IdusCapacity, MinCapacity, ConductingSectional, GroundSectional, Type) VALUES (2, 20, 25, 10, 4, 4, 1);
INSERT INTO IdusCapacity (Area_ID, MaxCapacity, IdusCapacity, MinCapacity, ConductingSectional, GroundSectional, Type) VALUES (2, 32, 40, 20, 6, 6, 1);
INSERT INTO IdusCapacity (Area_ID, MaxCapacity, IdusCapacity, MinCapacity, ConductingSectional, GroundSectional, Type) VALUES (2, 50, 63, 32, 10, 10, 1);

-- 室内机附件: XK wired, YK remote controllers ("/"-separated), JS receivers; BPLX/BPXH type and name of the standard controller; IsFan 1 = ducted
DROP TABLE IF EXISTS Accessory;
CREATE TABLE Accessory (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    AreaId INTEGER,
    Model TEXT,
    IsFan INTEGER,
    XK TEXT,
    YK TEXT,
    JS TEXT,
    BPLX TEXT,
    BPXH TEXT
);
INSERT INTO Accessory (AreaId, Model, IsFan, XK, YK, JS, BPLX, BPXH) VALUES (1, 'IW-22', 0, 'XK-10/XK-20', 'YK-10/YK-20', 'JS-10', 'yk', 'YK-10');
INSERT INTO Accessory (AreaId, Model, IsFan, XK, YK, JS, BPLX, BPXH) VALUES (1, 'IW-28', 0, 'XK-10/XK-20', 'YK-10/YK-20', 'JS-10', 'yk', 'YK-10');
INSERT INTO Accessory (AreaId, Model, IsFan, XK, YK, JS, BPLX, BPXH) VALUES (1, 'IW-36', 0, 'XK-10/XK-20', 'YK-10/YK-20', 'JS-10', 'yk', 'YK-10');
INSERT INTO Accessory (AreaId, Model, IsFan, XK, YK, JS, BPLX, BPXH) VALUES (1, 'IW-45', 0, 'XK-10/XK-20', 'YK-10/YK-20', 'JS-10', 'yk', 'YK-10');
INSERT INTO Accessory (AreaId, Model, IsFan, XK, YK, JS, BPLX, BPXH) VALUES (1, 'IC-36', 0, 'XK-10/XK-20', 'YK-10/YK-20', 'JS-10', 'yk', 'YK-10');
INSERT INTO Accessory (AreaId, Model, IsFan, XK, YK, JS, BPLX, BPXH) VALUES (1, 'IC-56', 0, 'XK-10/XK-20', 'YK-10/YK-20', 'JS-10', 'yk', 'YK-10');
INSERT INTO Accessory (AreaId, Model, IsFan, XK, YK, JS, BPLX, BPXH) VALUES (1, 'IC-71', 0, 'XK-10/XK-20', 'YK-10/YK-20', 'JS-10', 'yk', 'YK-10');
INSERT INTO Accessory (AreaId, Model, IsFan, XK, YK, JS, BPLX, BPXH) VALUES (1, 'IC-90', 0, 'XK-10/XK-20', 'YK-10/YK-20', 'JS-10', 'yk', 'YK-10');
INSERT INTO Accessory (AreaId, Model, IsFan, XK, YK, JS, BPLX, BPXH) VALUES (1, 'IL-22', 1, 'XK-10/XK-20', 'YK-10', 'JS-10', 'xk', 'XK-10');
INSERT INTO Accessory (AreaId, Model, IsFan, XK, YK, JS, BPLX, BPXH) VALUES (1, 'IL-28', 1, 'XK-10/XK-20', 'YK-10', 'JS-10', 'xk', 'XK-10');
INSERT INTO Accessory (AreaId, Model, IsFan, XK, YK, JS, BPLX, BPXH) VALUES (1, 'IL-36', 1, 'XK-10/XK-20', 'YK-10', 'JS-10', 'xk', 'XK-10');
INSERT INTO Accessory (AreaId, Model, IsFan, XK, YK, JS, BPLX, BPXH) VALUES (1, 'IL-45', 1, 'XK-10/XK-20', 'YK-10', 'JS-10', 'xk', 'XK-10');
INSERT INTO Accessory (AreaId, Model, IsFan, XK, YK, JS, BPLX, BPXH) VALUES (1, 'IL-56', 1, 'XK-10/XK-20', 'YK-10', 'JS-10', 'xk', 'XK-10');
INSERT INTO Accessory (AreaId, Model, IsFan, XK, YK, JS, BPLX, BPXH) VALUES (1, 'IH-71', 1, 'XK-10/XK-20', 'YK-10', 'JS-10', 'xk', 'XK-10');
INSERT INTO Accessory (AreaId, Model, IsFan, XK, YK, JS, BPLX, BPXH) VALUES (1, 'IH-90', 1, 'XK-10/XK-20', 'YK-10', 'JS-10', 'xk', 'XK-10');
INSERT INTO Accessory (AreaId, Model, IsFan, XK, YK, JS, BPLX, BPXH) VALUES (1, 'IH-112', 1, 'XK-10/XK-20', 'YK-10', 'JS-10', 'xk', 'XK-10');
INSERT INTO Accessory (AreaId, Model, IsFan, XK, YK, JS, BPLX, BPXH) VALUES (1, 'IH-140', 1, 'XK-10/XK-20', 'YK-10', 'JS-10', 'xk', 'XK-10');
INSERT INTO Accessory (AreaId, Model, IsFan, XK, YK, JS, BPLX, BPXH) VALUES (1, 'IF-140', 1, 'XK-10/XK-20', 'YK-10', 'JS-10', 'xk', 'XK-10');
INSERT INTO Accessory (AreaId, Model, IsFan, XK, YK, JS, BPLX, BPXH) VALUES (1, 'IF-224', 1, 'XK-10/XK-20', 'YK-10', 'JS-10', 'xk', 'XK-10');
INSERT INTO Accessory (AreaId, Model, IsFan, XK, YK, JS, BPLX, BPXH) VALUES (1, 'IF-280', 1, 'XK-10/XK-20', 'YK-10', 'JS-10', 'xk', 'XK-10');
INSERT INTO Accessory (AreaId, Model, IsFan, XK, YK, JS, BPLX, BPXH) VALUES (2, 'UW-22', 0, 'XK-10/XK-20', 'YK-10/YK-20', 'JS-10', 'yk', 'YK-10');
INSERT INTO Accessory (AreaId, Model, IsFan, XK, YK, JS, BPLX, BPXH) VALUES (2, 'UW-28', 0, 'XK-10/XK-20', 'YK-10/YK-20', 'JS-10', 'yk', 'YK-10');
INSERT INTO Accessory (AreaId, Model, IsFan, XK, YK, JS, BPLX, BPXH) VALUES (2, 'UC-56', 0, 'XK-10/XK-20', 'YK-10/YK-20', 'JS-10', 'yk', 'YK-10');
INSERT INTO Accessory (AreaId, Model, IsFan, XK, YK, JS, BPLX, BPXH) VALUES (2, 'UL-28', 1, 'XK-10/XK-20', 'YK-10', 'JS-10', 'xk', 'XK-10');
INSERT INTO Accessory (AreaId, Model, IsFan, XK, YK, JS, BPLX, BPXH) VALUES (2, 'UH-71', 1, 'XK-10/XK-20', 'YK-10', 'JS-10', 'xk', 'XK-10');
INSERT INTO Accessory (AreaId, Model, IsFan, XK, YK, JS, BPLX, BPXH) VALUES (2, 'UF-140', 1, 'XK-10/XK-20', 'YK-10', 'JS-10', 'xk', 'XK-10');

-- 中央控制器: one row per model of a control scheme; Region 0 China / 1 other, AreaId = area.Area_ID
DROP TABLE IF EXISTS CentralControl;
CREATE TABLE CentralControl (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ControlNameCN TEXT,
    ControlNameEN TEXT,
    ControlModel TEXT,
    RemarkCN TEXT,
    RemarkEN TEXT,
    Region INTEGER,
    AreaId INTEGER
);
INSERT INTO CentralControl (ControlNameCN, ControlNameEN, ControlModel, RemarkCN, RemarkEN, Region, AreaId) VALUES ('集中控制器方案', 'Central controller', 'CC-64', '最多控制64台室内机', 'Up to 64 indoor units', 0, 1);
INSERT INTO CentralControl (ControlNameCN, ControlNameEN, ControlModel, RemarkCN, RemarkEN, Region, AreaId) VALUES ('集中控制器方案', 'Central controller', 'CC-128', '最多控制128台室内机', 'Up to 128 indoor units', 0, 1);
INSERT INTO CentralControl (ControlNameCN, ControlNameEN, ControlModel, RemarkCN, RemarkEN, Region, AreaId) VALUES ('网关方案', 'Building gateway', 'GW-01', '接入楼宇管理系统', 'Connects to a building management system', 0, 1);
INSERT INTO CentralControl (ControlNameCN, ControlNameEN, ControlModel, RemarkCN, RemarkEN, Region, AreaId) VALUES ('集中控制器方案', 'Central controller', 'CC-64', '最多控制64台室内机', 'Up to 64 indoor units', 1, 2);
INSERT INTO CentralControl (ControlNameCN, ControlNameEN, ControlModel, RemarkCN, RemarkEN, Region, AreaId) VALUES ('集中控制器方案', 'Central controller', 'CC-128', '最多控制128台室内机', 'Up to 128 indoor units', 1, 2);
INSERT INTO CentralControl (ControlNameCN, ControlNameEN, ControlModel, RemarkCN, RemarkEN, Region, AreaId) VALUES ('网关方案', 'Building gateway', 'GW-01', '接入楼宇管理系统', 'Connects to a building management system', 1, 2);

-- 规格参数表属性: AttributeName is an idus/odus column; Type 0 indoor, 1 outdoor; TransType = unit code (0 none,
-- 3 dimension, 4 weight, 5 capacity, 8 power); one metric and one imperial row per attribute
DROP TABLE IF EXISTS AttibuteSeting;
CREATE TABLE AttibuteSeting (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    AttributeName TEXT,
    AttributeZH TEXT,
    AttributeEN TEXT,
    Type INTEGER,
    IsMetric BOOLEAN,
    SortNumber INTEGER,
    TransType INTEGER,
    SplitString TEXT
);
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('CoolCap', '制冷量', 'Cooling capacity', 0, 1, 1, 5, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('HeatCap', '制热量', 'Heating capacity', 0, 1, 2, 5, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('WindVol', '风量', 'Air flow', 0, 1, 3, 0, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('Fan_Power', '电机功率', 'Fan motor power', 0, 1, 4, 8, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('Volt', '电源电压', 'Power supply', 0, 1, 5, 0, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('Noise', '噪音', 'Sound level', 0, 1, 6, 0, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('GasPipeDia', '气管管径', 'Gas pipe', 0, 1, 7, 3, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('LiPipeDia', '液管管径', 'Liquid pipe', 0, 1, 8, 3, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('Length', '宽', 'Width', 0, 1, 9, 3, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('Width', '深', 'Depth', 0, 1, 10, 3, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('Height', '高', 'Height', 0, 1, 11, 3, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('Weight', '重量', 'Weight', 0, 1, 12, 4, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('CoolCap', '制冷量', 'Cooling capacity', 0, 0, 1, 5, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('HeatCap', '制热量', 'Heating capacity', 0, 0, 2, 5, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('WindVol', '风量', 'Air flow', 0, 0, 3, 0, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('Fan_Power', '电机功率', 'Fan motor power', 0, 0, 4, 8, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('Volt', '电源电压', 'Power supply', 0, 0, 5, 0, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('Noise', '噪音', 'Sound level', 0, 0, 6, 0, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('GasPipeDia', '气管管径', 'Gas pipe', 0, 0, 7, 3, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('LiPipeDia', '液管管径', 'Liquid pipe', 0, 0, 8, 3, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('Length', '宽', 'Width', 0, 0, 9, 3, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('Width', '深', 'Depth', 0, 0, 10, 3, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('Height', '高', 'Height', 0, 0, 11, 3, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('Weight', '重量', 'Weight', 0, 0, 12, 4, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('CoolCap', '制冷量', 'Cooling capacity', 1, 1, 1, 5, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('HeatCap', '制热量', 'Heating capacity', 1, 1, 2, 5, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('RatedCoPower', '制冷功率', 'Cooling power input', 1, 1, 3, 8, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('RatedHtPower', '制热功率', 'Heating power input', 1, 1, 4, 8, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('Volt', '电源电压', 'Power supply', 1, 1, 5, 0, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('MaxIDUs', '最大连接台数', 'Max. indoor units', 1, 1, 6, 0, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('GasPipeDia', '气管管径', 'Gas pipe', 1, 1, 7, 3, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('LiPipeDia', '液管管径', 'Liquid pipe', 1, 1, 8, 3, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('Noise', '噪音', 'Sound level', 1, 1, 9, 0, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('Weight', '重量', 'Weight', 1, 1, 10, 4, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('CoolCap', '制冷量', 'Cooling capacity', 1, 0, 1, 5, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('HeatCap', '制热量', 'Heating capacity', 1, 0, 2, 5, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('RatedCoPower', '制冷功率', 'Cooling power input', 1, 0, 3, 8, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('RatedHtPower', '制热功率', 'Heating power input', 1, 0, 4, 8, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('Volt', '电源电压', 'Power supply', 1, 0, 5, 0, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('MaxIDUs', '最大连接台数', 'Max. indoor units', 1, 0, 6, 0, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('GasPipeDia', '气管管径', 'Gas pipe', 1, 0, 7, 3, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('LiPipeDia', '液管管径', 'Liquid pipe', 1, 0, 8, 3, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('Noise', '噪音', 'Sound level', 1, 0, 9, 0, '');
INSERT INTO AttibuteSeting (AttributeName, AttributeZH, AttributeEN, Type, IsMetric, SortNumber, TransType, SplitString) VALUES ('Weight', '重量', 'Weight', 1, 0, 10, 4, '');

-- 修正系数 (lookups match exact key values; no matching row = factor 1)
-- 环境温度修正(制冷): I_RelHumid = relative humidity as a fraction (0.5 = 50%), Odoor_DBT C, columns InDBT_20..InDBT_34 = indoor dry bulb C
DROP TABLE IF EXISTS CoolingCoefficient;
CREATE TABLE CoolingCoefficient (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    I_RelHumid DOUBLE,
    Odoor_DBT DOUBLE,
    InDBT_20 DOUBLE,
    InDBT_21 DOUBLE,
    InDBT_22 DOUBLE,
    InDBT_23 DOUBLE,
    InDBT_24 DOUBLE,
    InDBT_25 DOUBLE,
    InDBT_26 DOUBLE,
    InDBT_27 DOUBLE,
    InDBT_28 DOUBLE,
    InDBT_29 DOUBLE,
    InDBT_30 DOUBLE,
    InDBT_31 DOUBLE,
    InDBT_32 DOUBLE,
    InDBT_33 DOUBLE,
    InDBT_34 DOUBLE
);
INSERT INTO CoolingCoefficient (I_RelHumid, Odoor_DBT, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24, InDBT_25, InDBT_26, InDBT_27, InDBT_28, InDBT_29, InDBT_30, InDBT_31, InDBT_32, InDBT_33, InDBT_34) VALUES (0.4, 25, 0.955, 0.97, 0.985, 1, 1.015, 1.03, 1.045, 1.06, 1.075, 1.09, 1.105, 1.12, 1.135, 1.15, 1.165);
INSERT INTO CoolingCoefficient (I_RelHumid, Odoor_DBT, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24, InDBT_25, InDBT_26, InDBT_27, InDBT_28, InDBT_29, InDBT_30, InDBT_31, InDBT_32, InDBT_33, InDBT_34) VALUES (0.4, 30, 0.915, 0.93, 0.945, 0.96, 0.975, 0.99, 1.005, 1.02, 1.035, 1.05, 1.065, 1.08, 1.095, 1.11, 1.125);
INSERT INTO CoolingCoefficient (I_RelHumid, Odoor_DBT, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24, InDBT_25, InDBT_26, InDBT_27, InDBT_28, InDBT_29, InDBT_30, InDBT_31, InDBT_32, InDBT_33, InDBT_34) VALUES (0.4, 35, 0.875, 0.89, 0.905, 0.92, 0.935, 0.95, 0.965, 0.98, 0.995, 1.01, 1.025, 1.04, 1.055, 1.07, 1.085);
INSERT INTO CoolingCoefficient (I_RelHumid, Odoor_DBT, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24, InDBT_25, InDBT_26, InDBT_27, InDBT_28, InDBT_29, InDBT_30, InDBT_31, InDBT_32, InDBT_33, InDBT_34) VALUES (0.4, 40, 0.835, 0.85, 0.865, 0.88, 0.895, 0.91, 0.925, 0.94, 0.955, 0.97, 0.985, 1, 1.015, 1.03, 1.045);
INSERT INTO CoolingCoefficient (I_RelHumid, Odoor_DBT, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24, InDBT_25, InDBT_26, InDBT_27, InDBT_28, InDBT_29, InDBT_30, InDBT_31, InDBT_32, InDBT_33, InDBT_34) VALUES (0.4, 43, 0.811, 0.826, 0.841, 0.856, 0.871, 0.886, 0.901, 0.916, 0.931, 0.946, 0.961, 0.976, 0.991, 1.006, 1.021);
INSERT INTO CoolingCoefficient (I_RelHumid, Odoor_DBT, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24, InDBT_25, InDBT_26, InDBT_27, InDBT_28, InDBT_29, InDBT_30, InDBT_31, InDBT_32, InDBT_33, InDBT_34) VALUES (0.5, 25, 0.975, 0.99, 1.005, 1.02, 1.035, 1.05, 1.065, 1.08, 1.095, 1.11, 1.125, 1.14, 1.155, 1.17, 1.185);
INSERT INTO CoolingCoefficient (I_RelHumid, Odoor_DBT, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24, InDBT_25, InDBT_26, InDBT_27, InDBT_28, InDBT_29, InDBT_30, InDBT_31, InDBT_32, InDBT_33, InDBT_34) VALUES (0.5, 30, 0.935, 0.95, 0.965, 0.98, 0.995, 1.01, 1.025, 1.04, 1.055, 1.07, 1.085, 1.1, 1.115, 1.13, 1.145);
INSERT INTO CoolingCoefficient (I_RelHumid, Odoor_DBT, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24, InDBT_25, InDBT_26, InDBT_27, InDBT_28, InDBT_29, InDBT_30, InDBT_31, InDBT_32, InDBT_33, InDBT_34) VALUES (0.5, 35, 0.895, 0.91, 0.925, 0.94, 0.955, 0.97, 0.985, 1, 1.015, 1.03, 1.045, 1.06, 1.075, 1.09, 1.105);
INSERT INTO CoolingCoefficient (I_RelHumid, Odoor_DBT, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24, InDBT_25, InDBT_26, InDBT_27, InDBT_28, InDBT_29, InDBT_30, InDBT_31, InDBT_32, InDBT_33, InDBT_34) VALUES (0.5, 40, 0.855, 0.87, 0.885, 0.9, 0.915, 0.93, 0.945, 0.96, 0.975, 0.99, 1.005, 1.02, 1.035, 1.05, 1.065);
INSERT INTO CoolingCoefficient (I_RelHumid, Odoor_DBT, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24, InDBT_25, InDBT_26, InDBT_27, InDBT_28, InDBT_29, InDBT_30, InDBT_31, InDBT_32, InDBT_33, InDBT_34) VALUES (0.5, 43, 0.831, 0.846, 0.861, 0.876, 0.891, 0.906, 0.921, 0.936, 0.951, 0.966, 0.981, 0.996, 1.011, 1.026, 1.041);
INSERT INTO CoolingCoefficient (I_RelHumid, Odoor_DBT, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24, InDBT_25, InDBT_26, InDBT_27, InDBT_28, InDBT_29, InDBT_30, InDBT_31, InDBT_32, InDBT_33, InDBT_34) VALUES (0.6, 25, 0.995, 1.01, 1.025, 1.04, 1.055, 1.07, 1.085, 1.1, 1.115, 1.13, 1.145, 1.16, 1.175, 1.19, 1.205);
INSERT INTO CoolingCoefficient (I_RelHumid, Odoor_DBT, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24, InDBT_25, InDBT_26, InDBT_27, InDBT_28, InDBT_29, InDBT_30, InDBT_31, InDBT_32, InDBT_33, InDBT_34) VALUES (0.6, 30, 0.955, 0.97, 0.985, 1, 1.015, 1.03, 1.045, 1.06, 1.075, 1.09, 1.105, 1.12, 1.135, 1.15, 1.165);
INSERT INTO CoolingCoefficient (I_RelHumid, Odoor_DBT, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24, InDBT_25, InDBT_26, InDBT_27, InDBT_28, InDBT_29, InDBT_30, InDBT_31, InDBT_32, InDBT_33, InDBT_34) VALUES (0.6, 35, 0.915, 0.93, 0.945, 0.96, 0.975, 0.99, 1.005, 1.02, 1.035, 1.05, 1.065, 1.08, 1.095, 1.11, 1.125);
INSERT INTO CoolingCoefficient (I_RelHumid, Odoor_DBT, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24, InDBT_25, InDBT_26, InDBT_27, InDBT_28, InDBT_29, InDBT_30, InDBT_31, InDBT_32, InDBT_33, InDBT_34) VALUES (0.6, 40, 0.875, 0.89, 0.905, 0.92, 0.935, 0.95, 0.965, 0.98, 0.995, 1.01, 1.025, 1.04, 1.055, 1.07, 1.085);
INSERT INTO CoolingCoefficient (I_RelHumid, Odoor_DBT, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24, InDBT_25, InDBT_26, InDBT_27, InDBT_28, InDBT_29, InDBT_30, InDBT_31, InDBT_32, InDBT_33, InDBT_34) VALUES (0.6, 43, 0.851, 0.866, 0.881, 0.896, 0.911, 0.926, 0.941, 0.956, 0.971, 0.986, 1.001, 1.016, 1.031, 1.046, 1.061);
-- 环境温度修正(制热): O_RelHumid as a fraction, Odoor_DBT C, columns InDBT_16..InDBT_24
DROP TABLE IF EXISTS HeatingCoefficient;
CREATE TABLE HeatingCoefficient (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    O_RelHumid DOUBLE,
    Odoor_DBT DOUBLE,
    InDBT_16 DOUBLE,
    InDBT_17 DOUBLE,
    InDBT_18 DOUBLE,
    InDBT_19 DOUBLE,
    InDBT_20 DOUBLE,
    InDBT_21 DOUBLE,
    InDBT_22 DOUBLE,
    InDBT_23 DOUBLE,
    InDBT_24 DOUBLE
);
INSERT INTO HeatingCoefficient (O_RelHumid, Odoor_DBT, InDBT_16, InDBT_17, InDBT_18, InDBT_19, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24) VALUES (0.7, -15, 0.786, 0.776, 0.766, 0.756, 0.746, 0.736, 0.726, 0.716, 0.706);
INSERT INTO HeatingCoefficient (O_RelHumid, Odoor_DBT, InDBT_16, InDBT_17, InDBT_18, InDBT_19, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24) VALUES (0.7, -7, 0.882, 0.872, 0.862, 0.852, 0.842, 0.832, 0.822, 0.812, 0.802);
INSERT INTO HeatingCoefficient (O_RelHumid, Odoor_DBT, InDBT_16, InDBT_17, InDBT_18, InDBT_19, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24) VALUES (0.7, 0, 0.966, 0.956, 0.946, 0.936, 0.926, 0.916, 0.906, 0.896, 0.886);
INSERT INTO HeatingCoefficient (O_RelHumid, Odoor_DBT, InDBT_16, InDBT_17, InDBT_18, InDBT_19, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24) VALUES (0.7, 7, 1.05, 1.04, 1.03, 1.02, 1.01, 1, 0.99, 0.98, 0.97);
INSERT INTO HeatingCoefficient (O_RelHumid, Odoor_DBT, InDBT_16, InDBT_17, InDBT_18, InDBT_19, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24) VALUES (0.7, 15, 1.146, 1.136, 1.126, 1.116, 1.106, 1.096, 1.086, 1.076, 1.066);
INSERT INTO HeatingCoefficient (O_RelHumid, Odoor_DBT, InDBT_16, InDBT_17, InDBT_18, InDBT_19, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24) VALUES (0.8, -15, 0.776, 0.766, 0.756, 0.746, 0.736, 0.726, 0.716, 0.706, 0.696);
INSERT INTO HeatingCoefficient (O_RelHumid, Odoor_DBT, InDBT_16, InDBT_17, InDBT_18, InDBT_19, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24) VALUES (0.8, -7, 0.872, 0.862, 0.852, 0.842, 0.832, 0.822, 0.812, 0.802, 0.792);
INSERT INTO HeatingCoefficient (O_RelHumid, Odoor_DBT, InDBT_16, InDBT_17, InDBT_18, InDBT_19, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24) VALUES (0.8, 0, 0.956, 0.946, 0.936, 0.926, 0.916, 0.906, 0.896, 0.886, 0.876);
INSERT INTO HeatingCoefficient (O_RelHumid, Odoor_DBT, InDBT_16, InDBT_17, InDBT_18, InDBT_19, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24) VALUES (0.8, 7, 1.04, 1.03, 1.02, 1.01, 1, 0.99, 0.98, 0.97, 0.96);
INSERT INTO HeatingCoefficient (O_RelHumid, Odoor_DBT, InDBT_16, InDBT_17, InDBT_18, InDBT_19, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24) VALUES (0.8, 15, 1.136, 1.126, 1.116, 1.106, 1.096, 1.086, 1.076, 1.066, 1.056);
INSERT INTO HeatingCoefficient (O_RelHumid, Odoor_DBT, InDBT_16, InDBT_17, InDBT_18, InDBT_19, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24) VALUES (0.9, -15, 0.766, 0.756, 0.746, 0.736, 0.726, 0.716, 0.706, 0.696, 0.686);
INSERT INTO HeatingCoefficient (O_RelHumid, Odoor_DBT, InDBT_16, InDBT_17, InDBT_18, InDBT_19, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24) VALUES (0.9, -7, 0.862, 0.852, 0.842, 0.832, 0.822, 0.812, 0.802, 0.792, 0.782);
INSERT INTO HeatingCoefficient (O_RelHumid, Odoor_DBT, InDBT_16, InDBT_17, InDBT_18, InDBT_19, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24) VALUES (0.9, 0, 0.946, 0.936, 0.926, 0.916, 0.906, 0.896, 0.886, 0.876, 0.866);
INSERT INTO HeatingCoefficient (O_RelHumid, Odoor_DBT, InDBT_16, InDBT_17, InDBT_18, InDBT_19, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24) VALUES (0.9, 7, 1.03, 1.02, 1.01, 1, 0.99, 0.98, 0.97, 0.96, 0.95);
INSERT INTO HeatingCoefficient (O_RelHumid, Odoor_DBT, InDBT_16, InDBT_17, InDBT_18, InDBT_19, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24) VALUES (0.9, 15, 1.126, 1.116, 1.106, 1.096, 1.086, 1.076, 1.066, 1.056, 1.046);
-- 配比修正(制冷): RATION capacity ratio (1 = 100%), TOUT outdoor dry bulb, TIN indoor wet bulb; TC capacity, PI power factor
DROP TABLE IF EXISTS CoolingMatchCoefficient;
CREATE TABLE CoolingMatchCoefficient (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    RATION DOUBLE,
    TOUT DOUBLE,
    TIN DOUBLE,
    TC DOUBLE,
    PI DOUBLE
);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (0.5, 25, 16, 0.94, 0.68);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (0.5, 25, 19, 1, 0.68);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (0.5, 25, 22, 1.06, 0.68);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (0.5, 35, 16, 0.84, 0.8);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (0.5, 35, 19, 0.9, 0.8);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (0.5, 35, 22, 0.96, 0.8);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (0.5, 43, 16, 0.76, 0.896);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (0.5, 43, 19, 0.82, 0.896);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (0.5, 43, 22, 0.88, 0.896);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (0.8, 25, 16, 1, 0.8);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (0.8, 25, 19, 1.06, 0.8);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (0.8, 25, 22, 1.12, 0.8);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (0.8, 35, 16, 0.9, 0.92);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (0.8, 35, 19, 0.96, 0.92);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (0.8, 35, 22, 1.02, 0.92);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (0.8, 43, 16, 0.82, 1.016);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (0.8, 43, 19, 0.88, 1.016);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (0.8, 43, 22, 0.94, 1.016);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (1, 25, 16, 1.04, 0.88);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (1, 25, 19, 1.1, 0.88);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (1, 25, 22, 1.16, 0.88);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (1, 35, 16, 0.94, 1);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (1, 35, 19, 1, 1);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (1, 35, 22, 1.06, 1);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (1, 43, 16, 0.86, 1.096);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (1, 43, 19, 0.92, 1.096);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (1, 43, 22, 0.98, 1.096);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (1.3, 25, 16, 1.1, 1);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (1.3, 25, 19, 1.16, 1);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (1.3, 25, 22, 1.22, 1);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (1.3, 35, 16, 1, 1.12);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (1.3, 35, 19, 1.06, 1.12);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (1.3, 35, 22, 1.12, 1.12);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (1.3, 43, 16, 0.92, 1.216);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (1.3, 43, 19, 0.98, 1.216);
INSERT INTO CoolingMatchCoefficient (RATION, TOUT, TIN, TC, PI) VALUES (1.3, 43, 22, 1.04, 1.216);
-- 配比修正(制热): RATION %, DBT/WBT outdoor dry/wet bulb, INTEMP indoor dry bulb
DROP TABLE IF EXISTS HeatingMatchCoefficient;
CREATE TABLE HeatingMatchCoefficient (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    RATION DOUBLE,
    DBT DOUBLE,
    WBT DOUBLE,
    INTEMP DOUBLE,
    TC DOUBLE,
    PI DOUBLE
);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (0.5, -15, -16, 16, 0.61, 0.91);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (0.5, -15, -16, 20, 0.57, 0.91);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (0.5, -15, -16, 24, 0.53, 0.91);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (0.5, -7, -8, 16, 0.73, 0.87);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (0.5, -7, -8, 20, 0.69, 0.87);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (0.5, -7, -8, 24, 0.65, 0.87);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (0.5, 2, 1, 16, 0.865, 0.825);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (0.5, 2, 1, 20, 0.825, 0.825);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (0.5, 2, 1, 24, 0.785, 0.825);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (0.5, 7, 6, 16, 0.94, 0.8);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (0.5, 7, 6, 20, 0.9, 0.8);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (0.5, 7, 6, 24, 0.86, 0.8);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (0.8, -15, -16, 16, 0.67, 1.03);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (0.8, -15, -16, 20, 0.63, 1.03);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (0.8, -15, -16, 24, 0.59, 1.03);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (0.8, -7, -8, 16, 0.79, 0.99);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (0.8, -7, -8, 20, 0.75, 0.99);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (0.8, -7, -8, 24, 0.71, 0.99);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (0.8, 2, 1, 16, 0.925, 0.945);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (0.8, 2, 1, 20, 0.885, 0.945);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (0.8, 2, 1, 24, 0.845, 0.945);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (0.8, 7, 6, 16, 1, 0.92);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (0.8, 7, 6, 20, 0.96, 0.92);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (0.8, 7, 6, 24, 0.92, 0.92);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (1, -15, -16, 16, 0.71, 1.11);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (1, -15, -16, 20, 0.67, 1.11);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (1, -15, -16, 24, 0.63, 1.11);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (1, -7, -8, 16, 0.83, 1.07);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (1, -7, -8, 20, 0.79, 1.07);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (1, -7, -8, 24, 0.75, 1.07);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (1, 2, 1, 16, 0.965, 1.025);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (1, 2, 1, 20, 0.925, 1.025);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (1, 2, 1, 24, 0.885, 1.025);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (1, 7, 6, 16, 1.04, 1);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (1, 7, 6, 20, 1, 1);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (1, 7, 6, 24, 0.96, 1);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (1.3, -15, -16, 16, 0.77, 1.23);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (1.3, -15, -16, 20, 0.73, 1.23);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (1.3, -15, -16, 24, 0.69, 1.23);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (1.3, -7, -8, 16, 0.89, 1.19);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (1.3, -7, -8, 20, 0.85, 1.19);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (1.3, -7, -8, 24, 0.81, 1.19);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (1.3, 2, 1, 16, 1.025, 1.145);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (1.3, 2, 1, 20, 0.985, 1.145);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (1.3, 2, 1, 24, 0.945, 1.145);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (1.3, 7, 6, 16, 1.1, 1.12);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (1.3, 7, 6, 20, 1.06, 1.12);
INSERT INTO HeatingMatchCoefficient (RATION, DBT, WBT, INTEMP, TC, PI) VALUES (1.3, 7, 6, 24, 1.02, 1.12);
-- 落差/配管长度修正(制冷): Capacity = kW x 10, FallHeight m, PipeLength m
DROP TABLE IF EXISTS CoolingFallHeightCoefficien;
CREATE TABLE CoolingFallHeightCoefficien (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Capacity DOUBLE,
    FallHeight INTEGER,
    PipeLength INTEGER,
    Coefficien DOUBLE
);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 0, 10, 0.992);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 0, 30, 0.976);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 0, 50, 0.96);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 0, 70, 0.944);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 0, 100, 0.92);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 10, 10, 0.982);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 10, 30, 0.966);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 10, 50, 0.95);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 10, 70, 0.934);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 10, 100, 0.91);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 20, 10, 0.972);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 20, 30, 0.956);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 20, 50, 0.94);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 20, 70, 0.924);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 20, 100, 0.9);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 30, 10, 0.962);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 30, 30, 0.946);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 30, 50, 0.93);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 30, 70, 0.914);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 30, 100, 0.89);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 40, 10, 0.952);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 40, 30, 0.936);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 40, 50, 0.92);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 40, 70, 0.904);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 40, 100, 0.88);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 50, 10, 0.942);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 50, 30, 0.926);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 50, 50, 0.91);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 50, 70, 0.894);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 50, 100, 0.87);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 0, 10, 0.992);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 0, 30, 0.976);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 0, 50, 0.96);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 0, 70, 0.944);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 0, 100, 0.92);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 10, 10, 0.982);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 10, 30, 0.966);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 10, 50, 0.95);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 10, 70, 0.934);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 10, 100, 0.91);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 20, 10, 0.972);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 20, 30, 0.956);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 20, 50, 0.94);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 20, 70, 0.924);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 20, 100, 0.9);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 30, 10, 0.962);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 30, 30, 0.946);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 30, 50, 0.93);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 30, 70, 0.914);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 30, 100, 0.89);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 40, 10, 0.952);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 40, 30, 0.936);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 40, 50, 0.92);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 40, 70, 0.904);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 40, 100, 0.88);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 50, 10, 0.942);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 50, 30, 0.926);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 50, 50, 0.91);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 50, 70, 0.894);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 50, 100, 0.87);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 0, 10, 0.992);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 0, 30, 0.976);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 0, 50, 0.96);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 0, 70, 0.944);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 0, 100, 0.92);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 10, 10, 0.982);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 10, 30, 0.966);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 10, 50, 0.95);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 10, 70, 0.934);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 10, 100, 0.91);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 20, 10, 0.972);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 20, 30, 0.956);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 20, 50, 0.94);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 20, 70, 0.924);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 20, 100, 0.9);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 30, 10, 0.962);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 30, 30, 0.946);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 30, 50, 0.93);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 30, 70, 0.914);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 30, 100, 0.89);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 40, 10, 0.952);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 40, 30, 0.936);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 40, 50, 0.92);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 40, 70, 0.904);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 40, 100, 0.88);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 50, 10, 0.942);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 50, 30, 0.926);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 50, 50, 0.91);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 50, 70, 0.894);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 50, 100, 0.87);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 0, 10, 0.992);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 0, 30, 0.976);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 0, 50, 0.96);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 0, 70, 0.944);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 0, 100, 0.92);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 10, 10, 0.982);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 10, 30, 0.966);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 10, 50, 0.95);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 10, 70, 0.934);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 10, 100, 0.91);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 20, 10, 0.972);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 20, 30, 0.956);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 20, 50, 0.94);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 20, 70, 0.924);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 20, 100, 0.9);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 30, 10, 0.962);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 30, 30, 0.946);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 30, 50, 0.93);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 30, 70, 0.914);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 30, 100, 0.89);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 40, 10, 0.952);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 40, 30, 0.936);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 40, 50, 0.92);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 40, 70, 0.904);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 40, 100, 0.88);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 50, 10, 0.942);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 50, 30, 0.926);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 50, 50, 0.91);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 50, 70, 0.894);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 50, 100, 0.87);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 0, 10, 0.992);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 0, 30, 0.976);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 0, 50, 0.96);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 0, 70, 0.944);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 0, 100, 0.92);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 10, 10, 0.982);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 10, 30, 0.966);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 10, 50, 0.95);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 10, 70, 0.934);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 10, 100, 0.91);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 20, 10, 0.972);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 20, 30, 0.956);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 20, 50, 0.94);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 20, 70, 0.924);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 20, 100, 0.9);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 30, 10, 0.962);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 30, 30, 0.946);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 30, 50, 0.93);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 30, 70, 0.914);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 30, 100, 0.89);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 40, 10, 0.952);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 40, 30, 0.936);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 40, 50, 0.92);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 40, 70, 0.904);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 40, 100, 0.88);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 50, 10, 0.942);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 50, 30, 0.926);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 50, 50, 0.91);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 50, 70, 0.894);
INSERT INTO CoolingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 50, 100, 0.87);
-- 落差/配管长度修正(制热): Capacity = kW x 10, FallHeight m, PipeLength m
DROP TABLE IF EXISTS HeatingFallHeightCoefficien;
CREATE TABLE HeatingFallHeightCoefficien (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Capacity DOUBLE,
    FallHeight INTEGER,
    PipeLength INTEGER,
    Coefficien DOUBLE
);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 0, 10, 0.99);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 0, 30, 0.971);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 0, 50, 0.952);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 0, 70, 0.933);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 0, 100, 0.904);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 10, 10, 0.978);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 10, 30, 0.959);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 10, 50, 0.94);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 10, 70, 0.921);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 10, 100, 0.892);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 20, 10, 0.966);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 20, 30, 0.947);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 20, 50, 0.928);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 20, 70, 0.909);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 20, 100, 0.88);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 30, 10, 0.954);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 30, 30, 0.935);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 30, 50, 0.916);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 30, 70, 0.897);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 30, 100, 0.868);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 40, 10, 0.942);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 40, 30, 0.923);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 40, 50, 0.904);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 40, 70, 0.885);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 40, 100, 0.856);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 50, 10, 0.93);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 50, 30, 0.911);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 50, 50, 0.892);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 50, 70, 0.873);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (224, 50, 100, 0.844);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 0, 10, 0.99);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 0, 30, 0.971);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 0, 50, 0.952);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 0, 70, 0.933);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 0, 100, 0.904);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 10, 10, 0.978);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 10, 30, 0.959);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 10, 50, 0.94);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 10, 70, 0.921);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 10, 100, 0.892);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 20, 10, 0.966);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 20, 30, 0.947);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 20, 50, 0.928);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 20, 70, 0.909);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 20, 100, 0.88);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 30, 10, 0.954);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 30, 30, 0.935);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 30, 50, 0.916);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 30, 70, 0.897);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 30, 100, 0.868);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 40, 10, 0.942);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 40, 30, 0.923);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 40, 50, 0.904);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 40, 70, 0.885);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 40, 100, 0.856);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 50, 10, 0.93);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 50, 30, 0.911);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 50, 50, 0.892);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 50, 70, 0.873);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (280, 50, 100, 0.844);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 0, 10, 0.99);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 0, 30, 0.971);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 0, 50, 0.952);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 0, 70, 0.933);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 0, 100, 0.904);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 10, 10, 0.978);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 10, 30, 0.959);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 10, 50, 0.94);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 10, 70, 0.921);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 10, 100, 0.892);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 20, 10, 0.966);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 20, 30, 0.947);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 20, 50, 0.928);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 20, 70, 0.909);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 20, 100, 0.88);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 30, 10, 0.954);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 30, 30, 0.935);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 30, 50, 0.916);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 30, 70, 0.897);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 30, 100, 0.868);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 40, 10, 0.942);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 40, 30, 0.923);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 40, 50, 0.904);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 40, 70, 0.885);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 40, 100, 0.856);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 50, 10, 0.93);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 50, 30, 0.911);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 50, 50, 0.892);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 50, 70, 0.873);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (335, 50, 100, 0.844);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 0, 10, 0.99);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 0, 30, 0.971);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 0, 50, 0.952);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 0, 70, 0.933);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 0, 100, 0.904);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 10, 10, 0.978);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 10, 30, 0.959);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 10, 50, 0.94);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 10, 70, 0.921);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 10, 100, 0.892);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 20, 10, 0.966);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 20, 30, 0.947);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 20, 50, 0.928);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 20, 70, 0.909);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 20, 100, 0.88);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 30, 10, 0.954);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 30, 30, 0.935);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 30, 50, 0.916);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 30, 70, 0.897);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 30, 100, 0.868);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 40, 10, 0.942);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 40, 30, 0.923);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 40, 50, 0.904);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 40, 70, 0.885);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 40, 100, 0.856);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 50, 10, 0.93);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 50, 30, 0.911);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 50, 50, 0.892);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 50, 70, 0.873);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (400, 50, 100, 0.844);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 0, 10, 0.99);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 0, 30, 0.971);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 0, 50, 0.952);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 0, 70, 0.933);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 0, 100, 0.904);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 10, 10, 0.978);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 10, 30, 0.959);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 10, 50, 0.94);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 10, 70, 0.921);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 10, 100, 0.892);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 20, 10, 0.966);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 20, 30, 0.947);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 20, 50, 0.928);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 20, 70, 0.909);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 20, 100, 0.88);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 30, 10, 0.954);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 30, 30, 0.935);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 30, 50, 0.916);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 30, 70, 0.897);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 30, 100, 0.868);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 40, 10, 0.942);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 40, 30, 0.923);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 40, 50, 0.904);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 40, 70, 0.885);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 40, 100, 0.856);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 50, 10, 0.93);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 50, 30, 0.911);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 50, 50, 0.892);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 50, 70, 0.873);
INSERT INTO HeatingFallHeightCoefficien (Capacity, FallHeight, PipeLength, Coefficien) VALUES (450, 50, 100, 0.844);
-- 结霜修正: OutDBT outdoor dry bulb C (-11..7)
DROP TABLE IF EXISTS FrostingCoefficient;
CREATE TABLE FrostingCoefficient (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    OutDBT DOUBLE,
    Coefficient DOUBLE
);
INSERT INTO FrostingCoefficient (OutDBT, Coefficient) VALUES (-11, 0.95);
INSERT INTO FrostingCoefficient (OutDBT, Coefficient) VALUES (-10, 0.95);
INSERT INTO FrostingCoefficient (OutDBT, Coefficient) VALUES (-9, 0.95);
INSERT INTO FrostingCoefficient (OutDBT, Coefficient) VALUES (-8, 0.95);
INSERT INTO FrostingCoefficient (OutDBT, Coefficient) VALUES (-7, 0.95);
INSERT INTO FrostingCoefficient (OutDBT, Coefficient) VALUES (-6, 0.9);
INSERT INTO FrostingCoefficient (OutDBT, Coefficient) VALUES (-5, 0.9);
INSERT INTO FrostingCoefficient (OutDBT, Coefficient) VALUES (-4, 0.9);
INSERT INTO FrostingCoefficient (OutDBT, Coefficient) VALUES (-3, 0.9);
INSERT INTO FrostingCoefficient (OutDBT, Coefficient) VALUES (-2, 0.9);
INSERT INTO FrostingCoefficient (OutDBT, Coefficient) VALUES (-1, 0.87);
INSERT INTO FrostingCoefficient (OutDBT, Coefficient) VALUES (0, 0.87);
INSERT INTO FrostingCoefficient (OutDBT, Coefficient) VALUES (1, 0.87);
INSERT INTO FrostingCoefficient (OutDBT, Coefficient) VALUES (2, 0.87);
INSERT INTO FrostingCoefficient (OutDBT, Coefficient) VALUES (3, 0.87);
INSERT INTO FrostingCoefficient (OutDBT, Coefficient) VALUES (4, 0.92);
INSERT INTO FrostingCoefficient (OutDBT, Coefficient) VALUES (5, 0.92);
INSERT INTO FrostingCoefficient (OutDBT, Coefficient) VALUES (6, 0.92);
INSERT INTO FrostingCoefficient (OutDBT, Coefficient) VALUES (7, 0.92);

-- maintenance tables, empty at first
DROP TABLE IF EXISTS OdusPressure;
CREATE TABLE OdusPressure (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Outdoor_ID INTEGER,
    Series TEXT,
    OdusModel TEXT,
    Pressure_Optional TEXT,
    Description TEXT,
    IsRecommend BOOLEAN
);
INSERT INTO OdusPressure (ID, Outdoor_ID, Series, OdusModel, Pressure_Optional, Description, IsRecommend) VALUES (1, 1, 'VX', 'VX-224', '0-30', '-', 1);
INSERT INTO OdusPressure (ID, Outdoor_ID, Series, OdusModel, Pressure_Optional, Description, IsRecommend) VALUES (2, 2, 'VX', 'VX-280', '0-50', '-', 0);
DROP TABLE IF EXISTS OdusSeriesRecommend;
CREATE TABLE OdusSeriesRecommend (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    BuildingTypeID TEXT,
    FuncType INTEGER,
    AreaId INTEGER,
    Model TEXT,
    IsRecommend BOOLEAN
);
INSERT INTO OdusSeriesRecommend (ID, BuildingTypeID, FuncType, AreaId, Model, IsRecommend) VALUES (1, '1,2', 1, 1, 'VX', 1);
INSERT INTO OdusSeriesRecommend (ID, BuildingTypeID, FuncType, AreaId, Model, IsRecommend) VALUES (2, '3,4', 3, 1, 'VX', 0);
DROP TABLE IF EXISTS OdusRecommend;
CREATE TABLE OdusRecommend (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    AreaId INTEGER,
    IdusName TEXT,
    OdusName TEXT,
    IsRecommend BOOLEAN
);
INSERT INTO OdusRecommend (ID, AreaId, IdusName, OdusName, IsRecommend) VALUES (1, 1, 'IF-140', 'VX-224', 1);
INSERT INTO OdusRecommend (ID, AreaId, IdusName, OdusName, IsRecommend) VALUES (2, 1, 'IF-224', 'VX-280', 1);
DROP TABLE IF EXISTS ImperialUnit;
CREATE TABLE ImperialUnit (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    metric DOUBLE,
    imperial TEXT,
    Type INTEGER,
    AreaId INTEGER
);
INSERT INTO ImperialUnit (ID, metric, imperial, Type, AreaId) VALUES (1, 6.35, '1/4"', 1, 0);
INSERT INTO ImperialUnit (ID, metric, imperial, Type, AreaId) VALUES (2, 9.52, '3/8"', 1, 0);
DROP TABLE IF EXISTS OdusImportParameter;
CREATE TABLE OdusImportParameter (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    OdusName TEXT,
    PictureName TEXT
);
DROP TABLE IF EXISTS IdusRClass;
CREATE TABLE IdusRClass (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    OdusSeries TEXT,
    IdusClass TEXT
);
DROP TABLE IF EXISTS OdusCapacity;
CREATE TABLE OdusCapacity (
    ID INTEGER PRIMARY KEY AUTOINCREMENT
);
DROP TABLE IF EXISTS modifyID;
CREATE TABLE modifyID (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    OutSeries TEXT,
    TypeName TEXT,
    SortID INTEGER
);
DROP TABLE IF EXISTS odusmodify;
CREATE TABLE odusmodify (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Type INTEGER,
    OutName INTEGER,
    InTemp DOUBLE,
    OutTemp DOUBLE,
    Capacity DOUBLE,
    Q DOUBLE
);
DROP TABLE IF EXISTS Idusmodify;
CREATE TABLE Idusmodify (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    InWBT DOUBLE,
    InDBT DOUBLE,
    OutDBT DOUBLE,
    OutWBT DOUBLE,
    InName DOUBLE,
    TypeName TEXT,
    OutSeries TEXT,
    Type INTEGER
);
DROP VIEW IF EXISTS IdusmodifyView;
CREATE VIEW IdusmodifyView AS
    SELECT InWBT, InDBT, OutDBT, OutWBT, InName, TypeName, OutSeries, Type FROM Idusmodify;

COMMIT;
