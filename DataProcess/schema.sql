-- The IxriVex database (SQLite). Made on first use in the program folder by BaseProcess.GetConnection.
-- Each table is named after its data-access class; its columns are the entity's property names.
-- Decimals are NUMERIC, times are TEXT 'yyyy-MM-dd HH:mm:ss.fff', ints and longs are INTEGER.

-- == core: settings, exchanges, accounts, symbols ==
CREATE TABLE BaseConfig (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    NetworkType INTEGER NOT NULL DEFAULT 0,
    PubliceKey TEXT,
    PrivateKey TEXT,
    StopTradeStartTime INTEGER NOT NULL DEFAULT 0,
    StopTradeEndTime INTEGER NOT NULL DEFAULT 0
);
INSERT INTO BaseConfig (NetworkType, StopTradeStartTime, StopTradeEndTime) VALUES (0, 0, 0);

-- ModuleConfig lists the modules an exchange serves: high (spot grid), trend, contract.
-- TradeFee is "coin:rate;coin:rate" as FrmConfigTradeFee writes it.
CREATE TABLE CoinsApi (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ApiName TEXT NOT NULL DEFAULT '',
    ApiCode TEXT NOT NULL UNIQUE,
    BillType INTEGER NOT NULL DEFAULT 0,
    TradeFee TEXT NOT NULL DEFAULT '',
    ModuleConfig TEXT NOT NULL DEFAULT ''
);
INSERT INTO CoinsApi (ApiName, ApiCode, ModuleConfig) VALUES
    ('火币', 'hb', 'high,trend'),
    ('火币(新)', 'hb2', 'high,trend'),
    ('LX', 'lx', 'high,trend'),
    ('FCoin', 'fc', 'high,trend'),
    ('币安', 'ba', 'high,trend'),
    ('ZB', 'zb', 'high,trend'),
    ('OKEX', 'ok', 'high,trend'),
    ('OKEX交割合约', 'okc', 'contract'),
    ('OKEX永续合约(U本位)', 'oku', 'contract'),
    ('OKEX永续合约(币本位)', 'oks', 'contract'),
    ('OKEX永续合约', 'okp', 'contract'),
    ('BitGet合约(U本位)', 'bgu', 'contract'),
    ('BitGet合约(币本位)', 'bgs', 'contract'),
    ('火币交割合约', 'hbc', 'contract'),
    ('火币永续合约', 'hbs', 'contract'),
    ('BitMEX合约', 'bmc', 'contract'),
    ('FMex合约', 'fmc', 'contract'),
    ('币安合约', 'bac', 'contract');

CREATE TABLE CoinsAccount (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    AccountName TEXT,
    ApiCode TEXT,
    ApiKey TEXT,
    ApiSecret TEXT,
    PublicKey TEXT,
    PrivateKey TEXT,
    CreateTime TEXT
);

-- One row per symbol an exchange lists (FrmMain.UpdateSymbols keeps them current).
CREATE TABLE CoinsPrice (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ApiCode TEXT NOT NULL,
    CoinName TEXT NOT NULL,
    EqualCoinName TEXT NOT NULL,
    TradePair TEXT NOT NULL DEFAULT '',
    MinAmt NUMERIC NOT NULL DEFAULT 0,
    PricePrecision INTEGER NOT NULL DEFAULT 0,
    PriceStep INTEGER NOT NULL DEFAULT 0,
    TradeVol NUMERIC NOT NULL DEFAULT 0,
    ClosePrice NUMERIC NOT NULL DEFAULT 0,
    SettleCoin TEXT NOT NULL DEFAULT '',
    IndicatorsEnabled INTEGER NOT NULL DEFAULT 0,
    QuoteDataID TEXT NOT NULL DEFAULT '',
    BoardLotSize NUMERIC NOT NULL DEFAULT 0,
    UpdateTime TEXT,
    CreateTime TEXT
);
CREATE INDEX IX_CoinsPrice_Api ON CoinsPrice (ApiCode, CoinName, EqualCoinName);

-- == spot: rules, templates, records, robot ==
-- Account and exchange names are not stored: the queries join them from CoinsAccount and CoinsApi.
CREATE TABLE CoinsRule (
    ID INTEGER PRIMARY KEY AUTOINCREMENT, ApiCode TEXT, RuleType INTEGER DEFAULT 0, AccountID INTEGER DEFAULT 0,
    CoinsName TEXT, EqualCoinName TEXT, BuyTimeLimit INTEGER DEFAULT 0, BuyPercentLimit NUMERIC DEFAULT 0,
    SellPercentLimit NUMERIC DEFAULT 0, ExceptPercent NUMERIC DEFAULT 0, DropPercent NUMERIC DEFAULT 0,
    BuyAmt NUMERIC DEFAULT 0, ReinforceTimes INTEGER DEFAULT 0, HasReinforceTimes INTEGER DEFAULT 0,
    LastMessage TEXT, ProfitsAmt NUMERIC DEFAULT 0, InvestAmt NUMERIC DEFAULT 0, CoinsAmt NUMERIC DEFAULT 0,
    Status INTEGER DEFAULT 0, BuyTime TEXT, BuyPrice NUMERIC DEFAULT 0, CurrentPrice NUMERIC DEFAULT 0,
    EQCurrentPrice NUMERIC DEFAULT 0, EQCheckPointPrice NUMERIC DEFAULT 0,
    EnableEQPriceCheck NUMERIC DEFAULT 0, CurrentPriceTime TEXT, CheckPointPrice NUMERIC DEFAULT 0,
    CheckPointTime TEXT, PullTime INTEGER DEFAULT 0, PullUpRate INTEGER DEFAULT 0,
    PullAddBuyRate INTEGER DEFAULT 0, CurrentRecordGID TEXT DEFAULT '', LoopStop INTEGER DEFAULT 0,
    DepthType INTEGER DEFAULT 0, CheckAmt NUMERIC DEFAULT 0, ReinforceRate NUMERIC DEFAULT 0,
    TurnPrice NUMERIC DEFAULT 0, LastChange NUMERIC DEFAULT 0, BuyPercentBack NUMERIC DEFAULT 0,
    SellPercentBack NUMERIC DEFAULT 0, ReinforcePercent NUMERIC DEFAULT 0,
    ReinforcePercentBack NUMERIC DEFAULT 0, ReinforceType INTEGER DEFAULT 0,
    ReinforceFeeType INTEGER DEFAULT 0, ReinforceSale INTEGER DEFAULT 0, CancelExpireLen INTEGER DEFAULT 0,
    CancelPartialType INTEGER DEFAULT 0, RuleTag TEXT DEFAULT '', PullStopLen INTEGER DEFAULT 0,
    PullType INTEGER DEFAULT 0, PullStopTime TEXT, AmendPercentBack NUMERIC DEFAULT 0,
    CloseGridPosition INTEGER DEFAULT 0, CloseGridProfit INTEGER DEFAULT 0, PloyID TEXT DEFAULT '',
    CreateTime TEXT, MinTradeAmt NUMERIC DEFAULT 0, CancelExpireLenUnit INTEGER DEFAULT 0,
    ReinforceConfigJson TEXT
);
CREATE TABLE CoinsRuleTemplate (
    ID INTEGER PRIMARY KEY AUTOINCREMENT, CoinsTemplateName TEXT, EqualCoinName TEXT, BuyTimeLimit INTEGER DEFAULT 0,
    BuyPercentLimit NUMERIC DEFAULT 0, SellPercentLimit NUMERIC DEFAULT 0, ExceptPercent NUMERIC DEFAULT 0,
    DropPercent NUMERIC DEFAULT 0, BuyAmt NUMERIC DEFAULT 0, ReinforceTimes INTEGER DEFAULT 0,
    Status INTEGER DEFAULT 0, PullTime INTEGER DEFAULT 0, PullUpRate INTEGER DEFAULT 0,
    PullAddBuyRate INTEGER DEFAULT 0, LoopStop INTEGER DEFAULT 0, DepthType INTEGER DEFAULT 0,
    CheckAmt NUMERIC DEFAULT 0, ReinforceRate NUMERIC DEFAULT 0, BuyPercentBack NUMERIC DEFAULT 0,
    SellPercentBack NUMERIC DEFAULT 0, ReinforcePercent NUMERIC DEFAULT 0,
    ReinforcePercentBack NUMERIC DEFAULT 0, ReinforceType INTEGER DEFAULT 0, ReinforceSale INTEGER DEFAULT 0,
    CancelExpireLen INTEGER DEFAULT 0, CancelPartialType INTEGER DEFAULT 0,
    ReinforceFeeType INTEGER DEFAULT 0, PullStopLen INTEGER DEFAULT 0, CreateTime TEXT,
    PullType INTEGER DEFAULT 0, AmendPercentBack NUMERIC DEFAULT 0, CloseGridPosition INTEGER DEFAULT 0,
    CloseGridProfit INTEGER DEFAULT 0, EnableEQPriceCheck NUMERIC DEFAULT 0,
    CancelExpireLenUnit INTEGER DEFAULT 0, MinTradeAmt NUMERIC DEFAULT 0, ReinforceConfigJson TEXT
);
CREATE TABLE CoinsRecord (
    ID INTEGER PRIMARY KEY AUTOINCREMENT, RuleType INTEGER DEFAULT 0, RecordGID TEXT, ApiBillID TEXT, ApiCode TEXT,
    AccountID INTEGER DEFAULT 0, CoinsName TEXT, EqualCoinName TEXT, RecordType INTEGER DEFAULT 0,
    TradeCoinAmt NUMERIC DEFAULT 0, TradePrice NUMERIC DEFAULT 0, Status INTEGER DEFAULT 0, TradeRemark TEXT,
    ProfitsAmt NUMERIC DEFAULT 0, CancelConfirmed INTEGER DEFAULT 0, UpdateTime TEXT,
    SaleStatus INTEGER DEFAULT 0, SaleRecordID INTEGER DEFAULT 0, ReverseID INTEGER DEFAULT 0,
    LeverageType NUMERIC DEFAULT 0, TradeFeeUnCheckout INTEGER DEFAULT 0,
    PloyFeeUnCheckout INTEGER DEFAULT 0, PloyID TEXT DEFAULT '', IsConfirmed INTEGER DEFAULT 0,
    PositionOrder INTEGER DEFAULT 0, TradeFee NUMERIC DEFAULT 0, CreateTime TEXT
);
CREATE TABLE CoinsRecordCancel (
    ID INTEGER PRIMARY KEY AUTOINCREMENT, ApiCode TEXT, AccountID INTEGER DEFAULT 0, RecordTitle TEXT, RecordGID TEXT,
    RuleType INTEGER DEFAULT 0, RecordType INTEGER DEFAULT 0, TotalCoinAmt NUMERIC DEFAULT 0,
    TradeCoinAmt NUMERIC DEFAULT 0, TradePrice NUMERIC DEFAULT 0, Status INTEGER DEFAULT 0, CreateTime TEXT
);
CREATE TABLE CoinsRobotConfig (
    AccountIDS TEXT, UpDirectionType INTEGER DEFAULT 0, CoinSelectType INTEGER DEFAULT 0,
    CoinPercent NUMERIC DEFAULT 0, IsWorking INTEGER DEFAULT 0, BanCoins TEXT, RuleType INTEGER DEFAULT 0,
    RuleConfig TEXT
);
CREATE TABLE AutoShopingRule (
    ID INTEGER PRIMARY KEY AUTOINCREMENT, ApiCode TEXT, AccountID INTEGER DEFAULT 0, CoinsName TEXT, EqualCoinName TEXT,
    TradeType INTEGER DEFAULT 0, ReferencePrice INTEGER DEFAULT 0, TradingLimit NUMERIC DEFAULT 0,
    TradableNumber NUMERIC DEFAULT 0, OrderCancelTimes INTEGER DEFAULT 0, CreateTime TEXT,
    CurrentTradeVolume NUMERIC DEFAULT 0, CumulativePurchase NUMERIC DEFAULT 0, TradeRemark TEXT,
    RuleStatus INTEGER DEFAULT 0, CurrentRecordGID TEXT DEFAULT ''
);
CREATE TABLE CoinsFarming (
    ID INTEGER PRIMARY KEY AUTOINCREMENT, ApiCode TEXT, AccountID INTEGER DEFAULT 0, AccountIDOther INTEGER DEFAULT 0,
    CoinsName TEXT, EqualCoinName TEXT, SleepTime INTEGER DEFAULT 0, BillType INTEGER DEFAULT 0,
    UpRequired INTEGER DEFAULT 0, FarmingAmt NUMERIC DEFAULT 0, BuyedAmt NUMERIC DEFAULT 0,
    BuyedPrice NUMERIC DEFAULT 0, BuyCount INTEGER DEFAULT 0, SellCount INTEGER DEFAULT 0,
    BuyAmtSum NUMERIC DEFAULT 0, SellAmtSum NUMERIC DEFAULT 0, Status INTEGER DEFAULT 0, LastMessage TEXT,
    CurrentRecordGID TEXT DEFAULT '', CancelExpireLen INTEGER DEFAULT 0, CreateTime TEXT
);
CREATE TABLE CoinsHedging (
    ID INTEGER PRIMARY KEY AUTOINCREMENT, ApiCodeA TEXT, ApiCodeB TEXT, AccountIDA INTEGER DEFAULT 0,
    AccountIDB INTEGER DEFAULT 0, CoinName TEXT, EqualCoin TEXT, PriceDiff NUMERIC DEFAULT 0,
    AvgCoinEnbled INTEGER DEFAULT 0, AvgCoinRate NUMERIC DEFAULT 0, AutoHedgingAmt INTEGER DEFAULT 0,
    AvgDiffAmt NUMERIC DEFAULT 0, AutoHedgingPrice INTEGER DEFAULT 0, CoinAmtMin NUMERIC DEFAULT 0,
    CoinAmtMax NUMERIC DEFAULT 0, MinAmt NUMERIC DEFAULT 0, MaxAmt NUMERIC DEFAULT 0,
    DepthAmt NUMERIC DEFAULT 0, Status INTEGER DEFAULT 0, CurrentApiAPrice NUMERIC DEFAULT 0,
    CurrentApiBPrice NUMERIC DEFAULT 0, HedgingAmt NUMERIC DEFAULT 0, ProfitsAmt NUMERIC DEFAULT 0,
    CurrentRecordGID TEXT DEFAULT '', LastMessage TEXT, InitTimeLen INTEGER DEFAULT 0, CreateTime TEXT
);
CREATE INDEX IX_CoinsRecord_RecordGID ON CoinsRecord (RecordGID);
CREATE INDEX IX_CoinsRecord_ApiBillID ON CoinsRecord (ApiCode, ApiBillID);

-- == contracts and trends ==
-- Contract rules: settings plus live position state. Status 0 not started, 1 waiting to open,
-- 2 open to confirm, 3 waiting to close, 4 close to confirm. ApiName/AccountName are joined in.
CREATE TABLE CoinsContract (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ApiCode TEXT, AccountID INTEGER NOT NULL DEFAULT 0, CoinsName TEXT, EqualCoinName TEXT,
    OpenType INTEGER NOT NULL DEFAULT 0, LeverageType INTEGER NOT NULL DEFAULT 0, OrignLeverageType INTEGER NOT NULL DEFAULT 0,
    OpenTimeLimit INTEGER NOT NULL DEFAULT 0, OpenPercentLimit NUMERIC NOT NULL DEFAULT 0, OpenPercentBack NUMERIC NOT NULL DEFAULT 0,
    ClosePercentLimit NUMERIC NOT NULL DEFAULT 0, ClosePercentBack NUMERIC NOT NULL DEFAULT 0,
    OpenAmt NUMERIC NOT NULL DEFAULT 0, OpenAmtLimit TEXT, MaxReinforceAmount NUMERIC NOT NULL DEFAULT 0,
    PositionPrice NUMERIC NOT NULL DEFAULT 0, PositionTime TEXT, ProfitsAmt NUMERIC NOT NULL DEFAULT 0,
    InvestAmt NUMERIC NOT NULL DEFAULT 0, CoinsAmt NUMERIC NOT NULL DEFAULT 0,
    CurrentPrice NUMERIC NOT NULL DEFAULT 0, CurrentPriceTime TEXT, CheckPointPrice NUMERIC NOT NULL DEFAULT 0, CheckPointTime TEXT,
    DropPercent NUMERIC NOT NULL DEFAULT 0, CurrentRecordGID TEXT, LoopStop INTEGER NOT NULL DEFAULT 0,
    ReinforceRate NUMERIC NOT NULL DEFAULT 0, ReinforcePercent NUMERIC NOT NULL DEFAULT 0, ReinforcePercentBack NUMERIC NOT NULL DEFAULT 0,
    ReinforceType INTEGER NOT NULL DEFAULT 0, ReinforceFeeType INTEGER NOT NULL DEFAULT 0, ReinforceConfigJson TEXT,
    AmendPercentBack NUMERIC NOT NULL DEFAULT 0, LastChange NUMERIC NOT NULL DEFAULT 0, CancelExpireLen INTEGER NOT NULL DEFAULT 0,
    Status INTEGER NOT NULL DEFAULT 0, LastMessage TEXT, InstrumentID TEXT, HasReinforceTimes INTEGER NOT NULL DEFAULT 0,
    KlineType INTEGER NOT NULL DEFAULT 0, StopOpen INTEGER NOT NULL DEFAULT 0, DropAmt NUMERIC NOT NULL DEFAULT 0,
    OpenDirect INTEGER NOT NULL DEFAULT 0, IndicatorName TEXT, IndicatorKline INTEGER NOT NULL DEFAULT 0,
    OrderPriceFloat NUMERIC NOT NULL DEFAULT 0, EnablePreOpen INTEGER NOT NULL DEFAULT 0, PreOpenPriceDiff NUMERIC NOT NULL DEFAULT 0,
    EnablePreClose INTEGER NOT NULL DEFAULT 0, PreClosePriceDiff NUMERIC NOT NULL DEFAULT 0, PreOpenData TEXT, PreCloseData TEXT,
    PreClosePositionAmt NUMERIC NOT NULL DEFAULT 0, EnableTimeForbidden INTEGER NOT NULL DEFAULT 0,
    ForbiddenStartTime TEXT, ForbiddenEndTime TEXT, ChangeLeverageLoss NUMERIC NOT NULL DEFAULT 0,
    StopLoopAfterLoss INTEGER NOT NULL DEFAULT 0, DynamicTimeEnable INTEGER NOT NULL DEFAULT 0, PloyID TEXT,
    MaxLossProfitsPercent NUMERIC NOT NULL DEFAULT 0, MinLossProfitsPercent NUMERIC NOT NULL DEFAULT 0,
    MarketOrderEnabled INTEGER NOT NULL DEFAULT 0, StopOpenTimeAfterLoss INTEGER NOT NULL DEFAULT 0,
    OpenGridPosition INTEGER NOT NULL DEFAULT 0, RevTrendAmtRate NUMERIC NOT NULL DEFAULT 0, CreateTime TEXT
);

CREATE TABLE CoinsContractTemplate (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    TemplateName TEXT, CoinsName TEXT, LeverageType INTEGER NOT NULL DEFAULT 0, OpenTimeLimit INTEGER NOT NULL DEFAULT 0,
    OpenPercentLimit NUMERIC NOT NULL DEFAULT 0, OpenPercentBack NUMERIC NOT NULL DEFAULT 0,
    ClosePercentLimit NUMERIC NOT NULL DEFAULT 0, ClosePercentBack NUMERIC NOT NULL DEFAULT 0,
    OpenAmt NUMERIC NOT NULL DEFAULT 0, MaxReinforceAmount NUMERIC NOT NULL DEFAULT 0, DropPercent NUMERIC NOT NULL DEFAULT 0,
    LoopStop INTEGER NOT NULL DEFAULT 0, ReinforceRate NUMERIC NOT NULL DEFAULT 0, ReinforcePercent NUMERIC NOT NULL DEFAULT 0,
    ReinforcePercentBack NUMERIC NOT NULL DEFAULT 0, ReinforceType INTEGER NOT NULL DEFAULT 0, ReinforceFeeType INTEGER NOT NULL DEFAULT 0,
    ReinforceConfigJson TEXT, AmendPercentBack NUMERIC NOT NULL DEFAULT 0, CancelExpireLen INTEGER NOT NULL DEFAULT 0,
    KlineType INTEGER NOT NULL DEFAULT 0, StopOpen INTEGER NOT NULL DEFAULT 0, DropAmt NUMERIC NOT NULL DEFAULT 0,
    OpenDirect INTEGER NOT NULL DEFAULT 0, IndicatorName TEXT, IndicatorKline INTEGER NOT NULL DEFAULT 0,
    OrderPriceFloat NUMERIC NOT NULL DEFAULT 0, EnablePreOpen INTEGER NOT NULL DEFAULT 0, PreOpenPriceDiff NUMERIC NOT NULL DEFAULT 0,
    EnablePreClose INTEGER NOT NULL DEFAULT 0, PreClosePriceDiff NUMERIC NOT NULL DEFAULT 0, PreClosePositionAmt NUMERIC NOT NULL DEFAULT 0,
    ChangeLeverageLoss NUMERIC NOT NULL DEFAULT 0, StopLoopAfterLoss INTEGER NOT NULL DEFAULT 0, DynamicTimeEnable INTEGER NOT NULL DEFAULT 0,
    MarketOrderEnabled INTEGER NOT NULL DEFAULT 0, StopOpenTimeAfterLoss INTEGER NOT NULL DEFAULT 0,
    OpenGridPosition INTEGER NOT NULL DEFAULT 0, RevTrendAmtRate NUMERIC NOT NULL DEFAULT 0, CreateTime TEXT
);

-- Trend rules: Status as Entity.TrendStatus (0 paused/not started, 1 waiting to buy ...).
CREATE TABLE CoinsTrend (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ApiCode TEXT, AccountID INTEGER NOT NULL DEFAULT 0, CoinsName TEXT, EqualCoinName TEXT,
    BuyAmt NUMERIC NOT NULL DEFAULT 0, SellPercentLimit NUMERIC NOT NULL DEFAULT 0, ReinforceRate NUMERIC NOT NULL DEFAULT 0,
    ReinforceFeeType INTEGER NOT NULL DEFAULT 0, ReinforcePercent NUMERIC NOT NULL DEFAULT 0, ReinforcePercentBack NUMERIC NOT NULL DEFAULT 0,
    LastChange NUMERIC NOT NULL DEFAULT 0, ReinforceTimes INTEGER NOT NULL DEFAULT 0, HasReinforceTimes INTEGER NOT NULL DEFAULT 0,
    BuyPrice NUMERIC NOT NULL DEFAULT 0, BuyTime TEXT, ProfitsAmt NUMERIC NOT NULL DEFAULT 0, InvestAmt NUMERIC NOT NULL DEFAULT 0,
    CoinsAmt NUMERIC NOT NULL DEFAULT 0, CurrentPrice NUMERIC NOT NULL DEFAULT 0, CurrentPriceTime TEXT,
    Status INTEGER NOT NULL DEFAULT 0, CurrentRecordGID TEXT, DropPercent NUMERIC NOT NULL DEFAULT 0, LastMessage TEXT,
    DepthType INTEGER NOT NULL DEFAULT 0, CheckAmt NUMERIC NOT NULL DEFAULT 0, KlineType INTEGER NOT NULL DEFAULT 0,
    ReinforceType INTEGER NOT NULL DEFAULT 0, ReinforceSale INTEGER NOT NULL DEFAULT 0, CancelExpireLen INTEGER NOT NULL DEFAULT 0,
    CancelPartialType INTEGER NOT NULL DEFAULT 0, ReinforceConfigJson TEXT, SellPercentBack NUMERIC NOT NULL DEFAULT 0,
    SellPercentEnabled INTEGER NOT NULL DEFAULT 0, BuyIndicators TEXT, BuyIndicatorAmt INTEGER NOT NULL DEFAULT 0,
    SellIndicators TEXT, SellIndicatorAmt INTEGER NOT NULL DEFAULT 0, MarketOrderEnabled INTEGER NOT NULL DEFAULT 0,
    ReBuyExpireTime TEXT, PloyID TEXT, CreateTime TEXT
);

CREATE TABLE CoinsTrendTemplate (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    TemplateName TEXT, CoinsName TEXT, BuyAmt NUMERIC NOT NULL DEFAULT 0, SellPercentLimit NUMERIC NOT NULL DEFAULT 0,
    ReinforceRate NUMERIC NOT NULL DEFAULT 0, ReinforceFeeType INTEGER NOT NULL DEFAULT 0, ReinforcePercent NUMERIC NOT NULL DEFAULT 0,
    ReinforcePercentBack NUMERIC NOT NULL DEFAULT 0, ReinforceTimes INTEGER NOT NULL DEFAULT 0, DropPercent NUMERIC NOT NULL DEFAULT 0,
    DepthType INTEGER NOT NULL DEFAULT 0, CheckAmt NUMERIC NOT NULL DEFAULT 0, KlineType INTEGER NOT NULL DEFAULT 0,
    ReinforceType INTEGER NOT NULL DEFAULT 0, ReinforceSale INTEGER NOT NULL DEFAULT 0, CancelExpireLen INTEGER NOT NULL DEFAULT 0,
    CancelPartialType INTEGER NOT NULL DEFAULT 0, ReinforceConfigJson TEXT, SellPercentBack NUMERIC NOT NULL DEFAULT 0,
    SellPercentEnabled INTEGER NOT NULL DEFAULT 0, BuyIndicators TEXT, BuyIndicatorAmt INTEGER NOT NULL DEFAULT 0,
    SellIndicators TEXT, SellIndicatorAmt INTEGER NOT NULL DEFAULT 0, MarketOrderEnabled INTEGER NOT NULL DEFAULT 0, CreateTime TEXT
);
