-- 箱包商城数据库（SQLite 方言，供 SQL Server 替身建库），含初始数据
create table bags (id integer primary key autoincrement, bagNum varchar(50), bagName varchar(100), mPrice decimal(18,2), price decimal(18,2),
    brand varchar(50), fabrics varchar(50), series varchar(50), bagModle varchar(50), specs varchar(50), liner varchar(50), bagWeight varchar(20),
    bagShow text, bagSay text, sex varchar(10), cID int, tID int, pTime datetime, remark varchar(200), adminID int, usage varchar(10) default '否');
create table BagImg (id integer primary key autoincrement, pID int, sImg varchar(200), bImg varchar(200), oID int);
create table BagType (id integer primary key autoincrement, typeName varchar(50), orderid int, point int);
create table BagColor (id integer primary key autoincrement, colorName varchar(50));
create table users (id integer primary key autoincrement, userName varchar(50), userPwd varchar(50), email varchar(100), uTime datetime,
    validate varchar(50), QQ varchar(20), mobilePhone varchar(20), phone varchar(20), MSN varchar(100), trueName varchar(50), sex varchar(10),
    address varchar(200), zip varchar(10));
create table Admin (id integer primary key autoincrement, adminName varchar(50), adminPwd varchar(50));
create table stow (id integer primary key autoincrement, pID int, uID int, aTime datetime);
create table Info (id integer primary key autoincrement, title varchar(100), content text, typeID int);
create table FeedBack (id integer primary key autoincrement, uID int, fTitle varchar(100), fContent text, fTime datetime);
create table [Order] (id integer primary key autoincrement, orderNum varchar(50), orderTime datetime, uID int, shipID int, conID int,
    sumPrice decimal(18,2), sumNum int, lasttime datetime, payment varchar(50), payStatus varchar(20), msg varchar(200), delStatus varchar(20),
    userName varchar(50), conName varchar(50), conAddress varchar(200), zip varchar(10), phone varchar(20), mobilePhone varchar(20), remarks text);
create table OrderList (id integer primary key autoincrement, orderNum varchar(50), pID int, bagNum int);
create table OrderState (id integer primary key autoincrement, stateName varchar(20));
create table Shipping (id integer primary key autoincrement, shipName varchar(20));
create table Consignee (id integer primary key autoincrement, conName varchar(50), conAddress varchar(200), zip varchar(10),
    mobilePhone varchar(20), phone varchar(20), userID int);
create table Province (id integer primary key autoincrement, proName varchar(50));
create table City (id integer primary key autoincrement, cityName varchar(50), pID int);
create table County (id integer primary key autoincrement, countyName varchar(50), cID int);
create table EmcLove (id integer primary key autoincrement, title varchar(100), content text, lover int);

-- 订单及其配送方式
create view View_MyOrder as select o.*, s.shipName from [Order] o left join Shipping s on o.shipID = s.id;
create view View_OrderInfo as select o.*, s.shipName from [Order] o left join Shipping s on o.shipID = s.id;
-- 订单中的每件商品：bagsum 为数量
create view View_MyBags as select o.id as orderid, l.bagNum as bagsum, b.bagWeight, b.price, b.bagName, b.bagNum
    from OrderList l join [Order] o on l.orderNum = o.orderNum join bags b on l.pID = b.id;

insert into Admin (adminName, adminPwd) values ('admin', 'admin');
insert into BagType (typeName, orderid, point) values ('商务公文包', 1, 2), ('旅行拉杆箱', 2, 1), ('时尚女包', 3, 3), ('休闲双肩包', 4, 4);
insert into BagColor (colorName) values ('黑色'), ('棕色'), ('红色'), ('蓝色');
insert into bags (bagNum, bagName, mPrice, price, brand, fabrics, series, bagModle, specs, liner, bagWeight, bagShow, bagSay, sex, cID, tID, pTime, remark, adminID, usage) values
    ('1001', '经典牛皮公文包', 599, 399, '博纳', '牛皮', '商务', '横款', '38*28*8cm', '涤纶', '1.2', '头层牛皮，容量大', '适合上班族', '男', 1, 1, '2026-01-01 10:00:00', '', 1, '是'),
    ('1002', '商务电脑手提包', 459, 299, '博纳', 'PU', '商务', '横款', '40*30*10cm', '尼龙', '1.0', '可放15寸电脑', '出差必备', '男', 2, 1, '2026-01-02 10:00:00', '', 1, '否'),
    ('2001', '万向轮拉杆箱', 899, 599, '行者', 'ABS', '旅行', '24寸', '60*40*25cm', '涤纶', '4.5', '静音万向轮', '结实耐用', '中性', 4, 2, '2026-01-03 10:00:00', '', 1, '是'),
    ('3001', '真皮单肩女包', 699, 459, '丽人', '羊皮', '时尚', '竖款', '30*25*12cm', '棉布', '0.8', '柔软羊皮', '百搭款', '女', 3, 3, '2026-01-04 10:00:00', '', 1, '是'),
    ('3002', '链条斜挎小包', 399, 259, '丽人', 'PU', '时尚', '横款', '22*15*7cm', '棉布', '0.5', '金属链条', '约会出游', '女', 1, 3, '2026-01-05 10:00:00', '', 1, '否'),
    ('4001', '户外休闲双肩包', 299, 199, '行者', '牛津布', '休闲', '竖款', '45*32*18cm', '尼龙', '0.9', '防泼水面料', '学生旅行皆宜', '中性', 4, 4, '2026-01-06 10:00:00', '', 1, '否');
insert into BagImg (pID, sImg, bImg, oID) values (1, 'sImg/bag1.png', 'pImg/bag1.png', 1), (2, 'sImg/bag2.png', 'pImg/bag2.png', 1),
    (3, 'sImg/bag3.png', 'pImg/bag3.png', 1), (4, 'sImg/bag4.png', 'pImg/bag4.png', 1), (5, 'sImg/bag5.png', 'pImg/bag5.png', 1),
    (6, 'sImg/bag6.png', 'pImg/bag6.png', 1);
insert into Info (title, content, typeID) values
    ('购物流程', '选购商品，加入购物车，填写收货地址，选择配送和支付方式，提交订单。', 1),
    ('配送说明', '城市快递三日内送达，也可选择货到付款。', 1),
    ('会员介绍', '注册会员可以收藏商品、管理收货地址、查看订单和留言。', 2),
    ('积分规则', '每消费一元积一分。', 2),
    ('购物指南', '先注册会员，再挑选商品放入购物车结算。', 3),
    ('付款方式', '支持转账支付和货到付款。', 4),
    ('退换货政策', '七日内无理由退换货。', 5),
    ('配送方式', '城市快递与货到付款。', 6);
insert into Shipping (id, shipName) values (1, '城市快递'), (2, '货到付款');
insert into OrderState (id, stateName) values (1, '未支付'), (2, '已支付'), (3, '未发货'), (4, '配货中'), (5, '已发货'), (6, '已完成'), (7, '申请退款'), (8, '已退款');
insert into Province (id, proName) values (1, '广东省'), (2, '浙江省');
insert into City (id, cityName, pID) values (1, '广州市', 1), (2, '深圳市', 1), (3, '杭州市', 2), (4, '宁波市', 2);
insert into County (id, countyName, cID) values (1, '天河区', 1), (2, '越秀区', 1), (3, '南山区', 2), (4, '福田区', 2),
    (5, '西湖区', 3), (6, '上城区', 3), (7, '海曙区', 4), (8, '江北区', 4);
