-- Fitness 数据库：表结构与基础数据。构建时由 sqlite3 生成输出目录中的 Fitness.db。
-- GUID 以小写文本保存（连接串 BinaryGUID=False），布尔为 0/1，日期为 'yyyy-MM-dd HH:mm:ss' 文本。
-- 性别：0 = 女，1 = 男。

CREATE TABLE [Users] (
  [guid]            GUID          NOT NULL PRIMARY KEY,
  [code]            NVARCHAR(20),
  [name]            NVARCHAR(50),
  [gender]          INT,                 -- 0 = female, 1 = male (device/report convention)
  [age]             INT,
  [weight]          DECIMAL(10,2),
  [height]          INT,
  [waist]           DECIMAL(10,2),
  [hip]             DECIMAL(10,2),
  [memo]            NVARCHAR(250),
  [createdate]      DATETIME,
  [isdelete]        BIT           NOT NULL DEFAULT 0,
  [password]        NVARCHAR(50),
  [isprotected]     BIT           NOT NULL DEFAULT 0,
  [citycode]        INT,
  [drawbmi]         BIT           NOT NULL DEFAULT 0,
  [drawfp]          BIT           NOT NULL DEFAULT 0,
  [drawwhr]         BIT           NOT NULL DEFAULT 0,
  [drawweight]      BIT           NOT NULL DEFAULT 0,
  [bmilinecolor]    NVARCHAR(20),
  [fplinecolor]     NVARCHAR(20),
  [whrlinecolor]    NVARCHAR(20),
  [weightlinecolor] NVARCHAR(20),
  [headimage]       NVARCHAR(250),
  [isguest]         BIT           NOT NULL DEFAULT 0,
  [styleName]       NVARCHAR(250),
  [ShowMeasureInfo] BIT           NOT NULL DEFAULT 0,
  [ActivityFactor]  DECIMAL(10,4),
  [Number]          INT,
  [leftChart]       NVARCHAR(10),
  [rightChart]      NVARCHAR(10)
);

CREATE TABLE [UserInfo] (
  [ID]              GUID,
  [UserID]          GUID          NOT NULL PRIMARY KEY,   -- Update/Delete/GetModel key on UserID
  [Name]            NVARCHAR(50),
  [Gender]          NVARCHAR(6),                          -- string in Model.UserInfo
  [Age]             INT,
  [Birthday]        DATETIME,
  [TelePhone]       NVARCHAR(50),
  [MobilePhone]     NVARCHAR(50),
  [Email]           NVARCHAR(100),
  [Address]         NVARCHAR(200),
  [Postcode]        NVARCHAR(20),
  [Company]         NVARCHAR(200),
  [Occupation]      NVARCHAR(50),
  [WorkingTime]     NVARCHAR(20),
  [ContactTime]     NVARCHAR(20),
  [Spouse]          NVARCHAR(50),
  [Anniversary]     DATETIME,
  [ChildrenInfo]    NVARCHAR(300),
  [Diet]            NVARCHAR(10),
  [FirstMeal]       NVARCHAR(20),
  [Breakfast]       NVARCHAR(200),
  [MorningSnacks]   NVARCHAR(200),
  [Lunch]           NVARCHAR(200),
  [AfterSnacks]     NVARCHAR(200),
  [Dinner]          NVARCHAR(200),
  [LateSnacks]      NVARCHAR(200),
  [Coffee]          NVARCHAR(50),
  [Milk]            NVARCHAR(50),
  [Sugar]           NVARCHAR(50),
  [Beverages]       NVARCHAR(50),
  [Alcohol]         NVARCHAR(50),
  [Smoking]         NVARCHAR(50),
  [HealthProblems]  NVARCHAR(200),
  [Medications]     NVARCHAR(150),
  [HungryTime]      NVARCHAR(50),
  [TiredTime]       NVARCHAR(50),
  [Exercise]        NVARCHAR(100),
  [Wrinkles]        NVARCHAR(100),
  [PhytosomeMethod] NVARCHAR(500)
);

CREATE TABLE [HealthData] (
  [guid]       GUID     NOT NULL PRIMARY KEY,
  [userguid]   GUID     NOT NULL,
  [age]        INT,
  [weight]     REAL,
  [height]     REAL,                   -- bound as Decimal, read as (int)double.Parse
  [waist]      REAL,
  [hip]        REAL,
  [bmi]        REAL,
  [whr]        REAL,
  [fp]         REAL,
  [createdate] DATETIME NOT NULL,
  [isdelete]   BIT      NOT NULL DEFAULT 0,
  [Build]      INT,
  [area]       REAL,
  [bmr]        REAL,
  [water]      REAL
);
CREATE INDEX IX_HealthData_user ON [HealthData]([userguid],[createdate]);

CREATE TABLE [HealthDiary] (
  [guid]       GUID     NOT NULL PRIMARY KEY,
  [weather]    NVARCHAR(20),             -- actually holds "from|to|description", may exceed 20
  [mood]       NVARCHAR(20),
  [moodId]     INT,
  [detail]     NVARCHAR(4000),
  [createdate] DATETIME NOT NULL,
  [isdelete]   BIT      NOT NULL DEFAULT 0,
  [userguid]   GUID     NOT NULL,
  [fistline]   NVARCHAR(50)              -- sic: "fistline" everywhere (model, DAL, SQL)
);

CREATE TABLE [HealthPlan] (
  [guid]          GUID     NOT NULL PRIMARY KEY,
  [name]          NVARCHAR(50),
  [userguid]      GUID     NOT NULL,
  [beginweight]   DECIMAL(10,2),
  [currentweight] DECIMAL(10,2),
  [endweight]     DECIMAL(10,2),
  [begindate]     DATETIME,
  [enddate]       DATETIME,
  [completedate]  DATETIME,              -- nullable (Model: DateTime?)
  [iscomplete]    BIT      NOT NULL DEFAULT 0,
  [memo]          TEXT,
  [createdate]    DATETIME,
  [isdelete]      BIT      NOT NULL DEFAULT 0,
  [backimage]     NVARCHAR(50),
  [image]         NVARCHAR(50),
  [tipimage]      NVARCHAR(50),
  [state]         INT      NOT NULL DEFAULT 0   -- 0 not started, 1 active, 2 reached, 3 expired
);

CREATE TABLE [HealthStandard] (
  [guid]        GUID    NOT NULL PRIMARY KEY,
  [gender]      INT,                     -- 0 female / 1 male
  [minage]      INT,
  [maxage]      INT,
  [minvalue]    DECIMAL(10,3),           -- must have numeric affinity (compared with a REAL parameter)
  [maxvalue]    DECIMAL(10,3),
  [valuetype]   NVARCHAR(3),             -- lower case: 'fp','bmi','bw','whr'
  [title]       NVARCHAR(100),
  [IsStandard]  BIT     NOT NULL DEFAULT 0,
  [description] NVARCHAR(50)             -- not enforced by SQLite; report shows it as advice text
);

CREATE TABLE [WaterStandard] (
  [id]       GUID NOT NULL PRIMARY KEY,
  [gender]   INT  NOT NULL,
  [maxValue] INT  NOT NULL,              -- age upper bound (inclusive)
  [minValue] INT  NOT NULL,              -- age lower bound (inclusive)
  [Standard] REAL NOT NULL,              -- slope:   water = fp*Standard + BValue
  [BValue]   REAL NOT NULL               -- intercept
);

CREATE TABLE [Description] (
  [guid]    GUID NOT NULL PRIMARY KEY,
  [fpGuid]  GUID,                        -- presumably HealthStandard.guid of an 'fp' row
  [bmiGuid] GUID,                        -- presumably HealthStandard.guid of a 'bmi' row
  [shape]   INT,
  [type]    INT,
  [title]   NVARCHAR(100),
  [detail]  TEXT
);

CREATE TABLE [KnowledgeCategory] (
  [guid]    GUID NOT NULL PRIMARY KEY,
  [name]    NVARCHAR(50),
  [IsLocal] NVARCHAR(50)                 -- bound as DbType.String from a bool -> store 'True'/'False' text
);

CREATE TABLE [HealthKnowledge] (
  [guid]       GUID NOT NULL PRIMARY KEY,
  [categoryid] GUID,                     -- KnowledgeCategory.guid, or Guid.Empty = under the home node
  [title]      NVARCHAR(100),
  [Keyword]    NVARCHAR(100),
  [detail]     TEXT,                     -- relative path (local) or URL
  [createdate] DATETIME,
  [isdelete]   BIT  NOT NULL DEFAULT 0
);

CREATE TABLE [SystemConfig] (
  [id]      INTEGER PRIMARY KEY AUTOINCREMENT,   -- never supplied by Add
  [keyname] NVARCHAR(50) NOT NULL UNIQUE,        -- = SysConfigEnum member name (compared case-insensitively in Program.cs)
  [value]   NVARCHAR(255),
  [enabled] BIT NOT NULL DEFAULT 1
);

CREATE TABLE [PluginsConfig] (
  [PluginsID]    GUID NOT NULL PRIMARY KEY,
  [AssemblyName] NVARCHAR(100),          -- Assembly.ManifestModule.Name, e.g. 'Fitness.Design.Classic.dll'
  [PluginsName]  NVARCHAR(100),          -- Type.Name of the plugin class
  [SequenceID]   INT  NOT NULL DEFAULT 0
);

CREATE TABLE [FoodCategory] (
  [CategoryID]   INT NOT NULL PRIMARY KEY,
  [CategoryName] NVARCHAR(50),
  [SortID]       INT
);

CREATE TABLE [FoodSubCategory] (
  [SubCategoryID]   INT NOT NULL,        -- must be unique over the whole table (UI matches foods by it alone)
  [CategoryID]      INT NOT NULL,
  [SubCategoryName] NVARCHAR(40),
  [SortID]          INT,
  PRIMARY KEY ([SubCategoryID],[CategoryID])
);

CREATE TABLE [FoodDetail] (
  [FoodID]        INT NOT NULL,
  [SubCategoryID] INT NOT NULL,
  [FoodName]      NVARCHAR(40),
  [PinyinCode]    NVARCHAR(20),
  [FoodCode]      NVARCHAR(20),
  [SYBFS]         REAL,                  -- edible portion (%)
  [WATER]         REAL,
  [ENERGY_KCAL]   REAL,
  [ENERGY_KJ]     REAL,
  [PROTEIN]       REAL,
  [FAT]           REAL,
  [CHO]           REAL,
  [DIETARY_FIBER] REAL,
  [CHOLESTEROL]   REAL,
  [ASH]           REAL,
  [VITAMIN_A]     REAL,
  [CAROTENE]      REAL,
  [RETINOL]       REAL,
  [THIAMIN]       REAL,
  [RIBOFLAVIN]    REAL,
  [NIACIN]        REAL,
  [VITAMIN_C]     REAL,
  [VITAMIN_E]     REAL,
  [CA]            REAL,
  [P]             REAL,
  [K]             REAL,
  [NA]            REAL,
  [MG]            REAL,
  [FE]            REAL,
  [ZN]            REAL,
  [SE]            REAL,
  [CU]            REAL,
  [MN]            REAL,
  [ProducingArea] NVARCHAR(40),
  PRIMARY KEY ([FoodID],[SubCategoryID])
);

CREATE TABLE [CalorieConsumption] (
  [id]         GUID NOT NULL PRIMARY KEY,
  [caption]    NVARCHAR(50),
  [standard]   DECIMAL(10,3),
  [PinyinCode] NVARCHAR(20)
  -- NB: CalorieConsumption.Exists(int) queries a [CategoryID] column that this table does not have
);

CREATE TABLE [WeatherProvince] (
  [SysID]        INTEGER PRIMARY KEY AUTOINCREMENT,  -- never supplied by Add
  [ProvinceCode] INT NOT NULL UNIQUE,
  [ProvinceName] NVARCHAR(50),
  [PinyinCode]   NVARCHAR(25)
);

CREATE TABLE [WeatherCity] (
  [SysID]        INTEGER PRIMARY KEY AUTOINCREMENT,
  [CityCode]     INT NOT NULL,
  [ProvinceCode] INT NOT NULL,
  [CityName]     NVARCHAR(50),
  [PinyinCode]   NVARCHAR(25),
  UNIQUE ([CityCode],[ProvinceCode])
);

INSERT INTO [Users] (guid,code,name,gender,age,weight,height,waist,hip,memo,createdate,isdelete,password,isprotected,citycode,drawbmi,drawfp,drawwhr,drawweight,bmilinecolor,fplinecolor,whrlinecolor,weightlinecolor,headimage,isguest,styleName,ShowMeasureInfo,ActivityFactor,Number,leftChart,rightChart) VALUES
  ('00000000-0000-0000-0000-000000000000','访客','访客',1,30,65,170,80,95,'以该用户身份使用软件时不会记录相关的测量结果，并且软件的功能会受到一定限制。','2024-01-01 00:00:00',0,'d47674ac2c7e54972b55dccb0338e717',0,1,1,1,1,1,'Red','Blue','Green','Orange','Images\Head\default.png',1,'Blue',0,1.15,0,'Weight','FP'),
  ('11111111-1111-1111-1111-111111111111','melrozo','管理员',1,30,65,170,80,95,'系统管理员','2024-01-01 00:00:00',0,'d47674ac2c7e54972b55dccb0338e717',0,1,1,1,1,1,'Red','Blue','Green','Orange','Images\Head\default.png',0,'Blue',0,1.15,-1,'Weight','FP');

INSERT INTO [SystemConfig] (keyname,value,enabled) VALUES
  ('LastLoginUser','00000000-0000-0000-0000-000000000000',1);

INSERT INTO [HealthStandard] (guid,gender,minage,maxage,minvalue,maxvalue,valuetype,title,IsStandard,description) VALUES
  ('3f6cc7af-b34c-5d48-a18e-1b742476cc0d',1,0,150,0,9,'fp','偏瘦',0,'体脂偏低，注意均衡营养，适量增加蛋白质摄入。'),
  ('a01ebe81-3c45-550e-a91c-320a06083f55',1,0,150,10,20,'fp','标准',1,'体脂在标准范围内，请保持良好的饮食和运动习惯。'),
  ('61c2cf8c-c408-53ae-8592-e6f5eff297b3',1,0,150,21,25,'fp','偏胖',0,'体脂偏高，建议控制油脂摄入并增加有氧运动。'),
  ('62e49533-831d-5729-a23d-80b6069b1cf1',1,0,150,26,100,'fp','肥胖',0,'体脂过高，建议在医生指导下制定减脂计划。'),
  ('e8397747-bab8-5e53-89c0-c2c0e4d50ff7',0,0,150,0,19,'fp','偏瘦',0,'体脂偏低，注意均衡营养，适量增加蛋白质摄入。'),
  ('5b2cb138-5fcd-5d45-90c4-8587981864f6',0,0,150,20,30,'fp','标准',1,'体脂在标准范围内，请保持良好的饮食和运动习惯。'),
  ('c1a021d6-2719-51b1-95ca-009941c28606',0,0,150,31,35,'fp','偏胖',0,'体脂偏高，建议控制油脂摄入并增加有氧运动。'),
  ('07394aa3-46b9-520a-b997-ba409906d151',0,0,150,36,100,'fp','肥胖',0,'体脂过高，建议在医生指导下制定减脂计划。'),
  ('87a1987f-5bd8-51bf-8297-4a005f9f2531',0,0,150,0,18.5,'bmi','偏瘦',0,'体重过轻，建议增加营养摄入。'),
  ('7eaed0d6-2d27-5cda-b064-4aeb86a2a131',0,0,150,18.5,25,'bmi','正常',1,'体重正常，请继续保持。'),
  ('3874e411-c366-538f-b2bc-8f09fb7cb843',0,0,150,25,30,'bmi','超重',0,'体重超重，建议控制饮食并坚持运动。'),
  ('ad99ccea-12b5-5424-b537-f3d11f9aa2ae',0,0,150,30,100,'bmi','肥胖',0,'肥胖，建议制定减重计划，必要时就医。'),
  ('1562b70c-90cc-5b2e-94c6-1132b78a32b2',1,0,150,0,18.5,'bmi','偏瘦',0,'体重过轻，建议增加营养摄入。'),
  ('9c2bb9c0-4356-584c-98c3-5dd7d194e2dd',1,0,150,18.5,25,'bmi','正常',1,'体重正常，请继续保持。'),
  ('71f3966f-3504-54c3-82e3-7fdc48f4bae2',1,0,150,25,30,'bmi','超重',0,'体重超重，建议控制饮食并坚持运动。'),
  ('4400d199-efc6-5983-933a-0237ce92ee52',1,0,150,30,100,'bmi','肥胖',0,'肥胖，建议制定减重计划，必要时就医。'),
  ('0ff9c98b-33b8-569f-a097-cde0f9cc4d5c',1,0,150,0,54,'bw','偏低',0,'水份偏低，请注意多喝水。'),
  ('4f678e3f-c1a0-55d4-a722-16bcf6bca047',1,0,150,55,65,'bw','标准',1,'水份含量正常。'),
  ('1f1f8cca-5cc1-5780-aa81-1a9f3d1a2122',1,0,150,66,100,'bw','偏高',0,'水份偏高，注意减少盐的摄入。'),
  ('795d9d50-1186-5d40-960c-37be55e1488f',0,0,150,0,44,'bw','偏低',0,'水份偏低，请注意多喝水。'),
  ('1a692aee-a2bb-5ecc-a0a2-5754e99801e4',0,0,150,45,60,'bw','标准',1,'水份含量正常。'),
  ('b5357777-6e3c-504c-9030-f3a8708b198b',0,0,150,61,100,'bw','偏高',0,'水份偏高，注意减少盐的摄入。'),
  ('a710313e-928f-574b-9739-5509602b7d8f',1,0,150,0,0.9,'whr','正常',1,'腰臀比正常。'),
  ('5d00fd3e-f20d-5e75-bb03-235fcbf9506d',1,0,150,0.9,10,'whr','腹部肥胖',0,'腰臀比偏高，腹部脂肪过多，建议增加运动。'),
  ('581c8437-cf93-5632-9e28-3c02a17e02aa',0,0,150,0,0.85,'whr','正常',1,'腰臀比正常。'),
  ('2612f343-b2a1-586b-b213-dc5fd3419ab7',0,0,150,0.85,10,'whr','腹部肥胖',0,'腰臀比偏高，腹部脂肪过多，建议增加运动。');

INSERT INTO [WaterStandard] (id,gender,maxValue,minValue,Standard,BValue) VALUES
  ('fd52a8d3-174a-5f89-a234-fd5df7b97d0b',0,17,0,-0.75,75),
  ('29c98e5e-1e17-5b4f-9d29-9c4832eff1b8',0,150,18,-0.732,73.2),
  ('6f5ef97a-ec51-546f-bfe5-fde1d3e6045d',1,17,0,-0.75,75),
  ('dc3b3842-ceaf-59ec-b788-5dd649baa73e',1,150,18,-0.732,73.2);

INSERT INTO [FoodCategory] (CategoryID,CategoryName,SortID) VALUES
  (1,'谷薯类',1),
  (2,'蔬菜水果类',2),
  (3,'肉蛋奶类',3);

INSERT INTO [FoodSubCategory] (SubCategoryID,CategoryID,SubCategoryName,SortID) VALUES
  (1,1,'米面',1),
  (2,2,'蔬菜',1),
  (3,2,'水果',2),
  (4,3,'畜肉',1),
  (5,3,'蛋奶',2);

INSERT INTO [FoodDetail] (FoodID,SubCategoryID,FoodName,PinyinCode,ENERGY_KCAL,ENERGY_KJ,PROTEIN,FAT,CHO) VALUES
  (1,1,'稻米','dm',346,1448,7.4,0.8,77.9),
  (2,1,'小麦粉','xmf',344,1439,11.2,1.5,73.6),
  (3,1,'馒头','mt',221,925,7.0,1.1,47.0),
  (4,2,'菠菜','bc',24,100,2.6,0.3,4.5),
  (5,2,'番茄','fq',19,79,0.9,0.2,4.0),
  (6,2,'黄瓜','hg',15,63,0.8,0.2,2.9),
  (7,3,'苹果','pg',52,218,0.2,0.2,13.5),
  (8,3,'香蕉','xj',91,381,1.4,0.2,22.0),
  (9,4,'猪肉(瘦)','zr',143,598,20.3,6.2,1.5),
  (10,4,'牛肉(瘦)','nr',106,444,20.2,2.3,1.2),
  (11,5,'鸡蛋','jd',144,602,13.3,8.8,2.8),
  (12,5,'牛奶','nn',54,226,3.0,3.2,3.4);

INSERT INTO [CalorieConsumption] (id,caption,standard,PinyinCode) VALUES
  ('b2dff065-6406-5c2d-b782-b9ea66914f10','步行',3.5,'bx'),
  ('5fc69ba1-d299-564f-8d5f-f66b3d0429ec','慢跑',7.0,'mp'),
  ('19ce595a-d7d8-554d-beca-2ef0bb27d4cd','骑自行车',6.0,'qzxc'),
  ('892c2281-3b65-5bb7-8389-dc61ce49ad8e','游泳',8.0,'yy'),
  ('62b0b7e3-4bc4-545d-837d-5a830e2fa1f1','跳绳',10.0,'ts'),
  ('996c4626-bd66-5501-a2b6-a6b32450f55b','打篮球',6.5,'dlq');

INSERT INTO [KnowledgeCategory] (guid,name,IsLocal) VALUES
  ('de6f145a-f074-549e-bc9a-e7c32e332a67','营养饮食','True'),
  ('8b6bf0f1-500d-5851-86fc-750189f4f8eb','运动健身','True'),
  ('3c1f0d52-8e4b-5a63-9f27-6b1d4e0a7c18','健康常识','True');

INSERT INTO [HealthKnowledge] (guid,categoryid,title,Keyword,detail,createdate,isdelete) VALUES
  ('00000000-0000-0000-0000-000000000000','de6f145a-f074-549e-bc9a-e7c32e332a67','健康知识库','首页','Knowledge/index.htm','2024-01-01 00:00:00',0),
  ('dbd3f75a-4f40-5066-b29b-262d273bbeda','3c1f0d52-8e4b-5a63-9f27-6b1d4e0a7c18','认识体重指数','BMI','Knowledge/bmi.htm','2024-01-01 00:00:00',0),
  ('966af65b-905b-5f28-845a-515394f4f377','de6f145a-f074-549e-bc9a-e7c32e332a67','平衡膳食','饮食','Knowledge/diet.htm','2024-01-01 00:00:00',0),
  ('2755f140-6322-50bb-b1da-159dffd20468','8b6bf0f1-500d-5851-86fc-750189f4f8eb','有氧运动','运动','Knowledge/sport.htm','2024-01-01 00:00:00',0);

INSERT INTO [WeatherProvince] (ProvinceCode,ProvinceName,PinyinCode) VALUES
  (1,'北京','bj'),
  (2,'上海','sh'),
  (3,'广东','gd');

INSERT INTO [WeatherCity] (CityCode,ProvinceCode,CityName,PinyinCode) VALUES
  (1,1,'北京','bj'),
  (2,2,'上海','sh'),
  (3,3,'广州','gz'),
  (4,3,'深圳','sz');
