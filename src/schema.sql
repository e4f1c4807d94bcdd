-- The warehouse report database (SQLite). Tables and columns are named as the report forms'
-- field expressions name them. The program creates these tables in a database that has none.

CREATE TABLE Warehouse (Warehouse_No TEXT PRIMARY KEY, Warehouse_Na TEXT, Address TEXT, Linkman TEXT, Tel TEXT);
CREATE TABLE SizeClass (SizeClass TEXT, FieldName TEXT, Size TEXT, PRIMARY KEY (SizeClass, FieldName));  -- FieldName S1..Sn
CREATE TABLE Goods (Goods_No TEXT PRIMARY KEY, Goods_Name TEXT, Brand TEXT, Kind TEXT, SizeClass TEXT, UnitPrice REAL);
CREATE TABLE Color (ColorID TEXT PRIMARY KEY, Color TEXT);
CREATE TABLE GoodsStorageAreas (Warehouse_No TEXT, StorageAreasNo TEXT, StorageAreasName TEXT, StorageAreasType TEXT,
    PRIMARY KEY (Warehouse_No, StorageAreasNo));
CREATE TABLE Shelf (ShelfID TEXT PRIMARY KEY, ShelfNo TEXT, Manual_ID TEXT, ShelfName TEXT, Warehouse_No TEXT, StorageAreasNo TEXT);
CREATE TABLE Customer (Customer_ID TEXT PRIMARY KEY, Customer_Na TEXT);
CREATE TABLE Supply (Supply_ID TEXT PRIMARY KEY, Supply_Na TEXT);
CREATE TABLE Users (UserID TEXT PRIMARY KEY, UserName TEXT);

-- The rights an operator holds ("AllowToExcel", "BrowseDpPrice", ...).
CREATE TABLE UserRights (UserID TEXT, RightName TEXT, PRIMARY KEY (UserID, RightName));
-- The output columns an operator chose for a report module, in order (Caption = the column's ID).
CREATE TABLE SavedOutItem (UserID TEXT, Module TEXT, Seq INTEGER, Caption TEXT);
-- Locale captions by module and key (a form's "Title"; "ConditionGeneric.Label" etc. by module name).
CREATE TABLE LocaleStrings (Module TEXT, Key TEXT, Value TEXT, PRIMARY KEY (Module, Key));
-- System options: ReportFromDate (yyyy-MM-dd), the earliest date a report starts from.
CREATE TABLE SystemOptions (OptionName TEXT PRIMARY KEY, OptionValue TEXT);

-- Loose pieces on shelves.
CREATE TABLE ShelfStock (ShelfID TEXT, Goods_No TEXT, ColorID TEXT, Long TEXT, Size TEXT, Quantity INTEGER);
-- Boxes and their goods lines. BoxStatus: "3" a box not yet shelved, "11" a box in stock on a
-- shelf, "12" a box on a shelf committed to a shelf-down advice (to be taken down and shipped).
-- DeliveryAdviceID: the delivery advice the box was packed for.
CREATE TABLE Boxes (BoxNo TEXT PRIMARY KEY, BoxStatus TEXT, ShelfID TEXT, Warehouse_No TEXT, DeliveryAdviceID TEXT);
CREATE TABLE BoxGoods (BoxNo TEXT, Goods_No TEXT, ColorID TEXT, Long TEXT, Size TEXT, Quantity INTEGER);
-- Shelf-down advices (下架建议) and their lines: Quantity advised, DoneQuantity taken down so far.
CREATE TABLE ShelfDownAdvice (ShelfDownAdviceID TEXT PRIMARY KEY, Manual_ID TEXT, Warehouse_No TEXT, ShelfDownAdviceDate TEXT);
CREATE TABLE ShelfDownAdviceGoods (ShelfDownAdviceID TEXT, ShelfID TEXT, Goods_No TEXT, ColorID TEXT, Long TEXT, Size TEXT,
    Quantity INTEGER, DoneQuantity INTEGER DEFAULT 0);

-- Batch bills: a header (Posted 1 approved, 0 not) and its goods lines on a shelf. Only approved
-- bills move stock (the shelf account card counts those).
CREATE TABLE BatchShelfUp (BatchShelfUpID TEXT PRIMARY KEY, Manual_ID TEXT, Warehouse_No TEXT, BatchShelfUpDate TEXT,
    Input_Date TEXT, Operator TEXT, PostedDate TEXT, Postuser TEXT, Remark TEXT, Posted INTEGER DEFAULT 0);
CREATE TABLE BatchShelfUpGoods (BatchShelfUpID TEXT, ShelfID TEXT, Goods_No TEXT, ColorID TEXT, Long TEXT, Size TEXT, Quantity INTEGER);
CREATE TABLE BatchShelfDown (BatchShelfDownID TEXT PRIMARY KEY, Manual_ID TEXT, Warehouse_No TEXT, BatchShelfDownDate TEXT,
    Input_Date TEXT, Operator TEXT, PostedDate TEXT, Postuser TEXT, Remark TEXT, Posted INTEGER DEFAULT 0);
CREATE TABLE BatchShelfDownGoods (BatchShelfDownID TEXT, ShelfID TEXT, Goods_No TEXT, ColorID TEXT, Long TEXT, Size TEXT, Quantity INTEGER);
-- A batch stock-take line holds the quantity counted on the shelf.
CREATE TABLE BatchPdStock (BatchPdStockID TEXT PRIMARY KEY, Manual_ID TEXT, Warehouse_No TEXT, BatchPdStockDate TEXT,
    Input_Date TEXT, Operator TEXT, PostedDate TEXT, Postuser TEXT, Remark TEXT, Posted INTEGER DEFAULT 0);
CREATE TABLE BatchPdStockGoods (BatchPdStockID TEXT, ShelfID TEXT, Goods_No TEXT, ColorID TEXT, Long TEXT, Size TEXT, Quantity INTEGER);
-- A goods move line moves Quantity from the old shelf to the new one.
CREATE TABLE BatchGoodsMove (BatchGoodsMoveID TEXT PRIMARY KEY, Manual_ID TEXT, Warehouse_No TEXT, BatchGoodsMoveDate TEXT,
    Input_Date TEXT, Operator TEXT, PostedDate TEXT, Postuser TEXT, Remark TEXT, Posted INTEGER DEFAULT 0);
CREATE TABLE BatchGoodsMoveGoods (BatchGoodsMoveID TEXT, OldShelfID TEXT, NewShelfID TEXT, Goods_No TEXT, ColorID TEXT, Long TEXT,
    Size TEXT, Quantity INTEGER);
-- The shelf stock count (货架盘点): one row a counted goods line of a count; Posted 1 approved.
CREATE TABLE PdStock (PdStockID TEXT, PdStock_Date TEXT, Warehouse_No TEXT, Manual_ID TEXT, StorageAreasNo TEXT,
    StorageAreasName TEXT, ShelfID TEXT, ShelfName TEXT, PdTimes INTEGER, Goods_No TEXT, ColorID TEXT, Long TEXT, Size TEXT,
    Quantity INTEGER, Operator TEXT, PostUser TEXT, Posted INTEGER DEFAULT 0);

-- Shelf-up advices (上架建议) and their lines, as the shelf-down ones.
CREATE TABLE ShelfUpAdvice (ShelfUpAdviceID TEXT PRIMARY KEY, Manual_ID TEXT, Warehouse_No TEXT, ShelfUpAdviceDate TEXT);
CREATE TABLE ShelfUpAdviceGoods (ShelfUpAdviceID TEXT, ShelfID TEXT, Goods_No TEXT, ColorID TEXT, Long TEXT, Size TEXT,
    Quantity INTEGER, DoneQuantity INTEGER DEFAULT 0);

-- Delivery advices (发货计划): BillType 配货单, 调出通知单 or 采购退货通知单; the shipping warehouse
-- and the receiver (a warehouse, a customer or a supplier). Lines carry the retail and settlement prices.
CREATE TABLE DeliveryAdvice (DeliveryAdviceID TEXT PRIMARY KEY, BillType TEXT, Warehouse_No TEXT, Receive_Warehouse_No TEXT,
    Customer_ID TEXT, Supply_ID TEXT, DeliveryAdviceDate TEXT);
CREATE TABLE DeliveryAdviceGoods (DeliveryAdviceID TEXT, Goods_No TEXT, ColorID TEXT, Long TEXT, Size TEXT, Quantity INTEGER,
    RetailPrice REAL, SettlePrice REAL);
-- Deliveries (发货) and shop receipts (收货) of an advice's goods.
CREATE TABLE Delivery (DeliveryID TEXT PRIMARY KEY, DeliveryAdviceID TEXT, Delivery_Date TEXT);
CREATE TABLE DeliveryGoods (DeliveryID TEXT, Goods_No TEXT, ColorID TEXT, Long TEXT, Size TEXT, Quantity INTEGER);
CREATE TABLE ShopTin (ShopTinID TEXT PRIMARY KEY, DeliveryAdviceID TEXT, ShopTin_Date TEXT);
CREATE TABLE ShopTinGoods (ShopTinID TEXT, Goods_No TEXT, ColorID TEXT, Long TEXT, Size TEXT, Quantity INTEGER);
