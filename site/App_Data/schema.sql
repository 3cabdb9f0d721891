-- 网站数据库：五个页面读写的表与列（代替 Access 数据库）
create table DB_Shopconfig (shopwidth1 int not null default 0, shopheight1 int not null default 0);
insert into DB_Shopconfig values (300, 300);

create table DB_Temp (tempid int not null default 0);
insert into DB_Temp values (0);

create table DB_Shoppro (
  proid integer primary key, proname text, procode text, propinpai int not null default 0, typeid int not null default 0,
  procontent text, procontenten text, prokey text, promark text, proprice1 decimal not null default 0, proscore1 int not null default 0,
  propic1 text, propic2 text, clicks int not null default 0,
  parameter_3 int not null default 0, parameter_4 int not null default 0, parameter_5 int not null default 0,
  parameter_6 int not null default 0, parameter_7 int not null default 0,
  para_1 boolean not null default 0, para_01 text, para_2 boolean not null default 0, para_02 text,
  para_3 boolean not null default 0, para_03 text, para_4 boolean not null default 0, para_04 text,
  para_5 boolean not null default 0, para_05 text, para_6 boolean not null default 0, para_06 text,
  para_9 boolean not null default 0, para_09 text,
  protype int not null default 0, visible boolean not null default 0, proisshow boolean not null default 0,
  languages int not null default 0, proorder int not null default 0);

create table DB_Spe (speid integer primary key, proid int not null default 0, spename text, speprice decimal not null default 0);

create table DB_Shuxinvalue (shuxinvalueid integer primary key, shuxinname text);

create table DB_Shoppic (picid integer primary key, proid int not null default 0, picurl text, content text);

create table DB_Car (
  carid integer primary key, productid int not null default 0, memberid int not null default 0, orderid int not null default 0,
  pronum int not null default 0, state boolean not null default 0, flag boolean not null default 0,
  price decimal not null default 0, sumprice decimal not null default 0, contents text, types int not null default 0,
  temp int not null default 0, spe int not null default 0, score int not null default 0, sumscore int not null default 0);

create table DB_Member (memberid integer primary key, membername text);

create table DB_Order (
  orderid integer primary key, ordercode text, ordertime datetime, states int not null default 0,
  pay int not null default 0, ship int not null default 0, cardid int not null default 0,
  cardprice decimal not null default 0, scoreprice decimal not null default 0, orderscore int not null default 0,
  cname text, tel text, phone text, post text, address text, email text, content text,
  cname1 text, tel1 text, phone1 text, post1 text, address1 text, email1 text, content1 text);

create table DB_Card (cardid integer primary key, cardcode text);

create table DB_Pay (payid integer primary key, payname text, pay decimal not null default 0, paycontent text);

create table DB_Shipping (shippingid integer primary key, shippingname text, shippingcontent text, shippingpay decimal not null default 0);

create table DB_Newsclass (classid integer primary key, classname text);

create table DB_News (newsid integer primary key, newsname text, newscontent text, author text, updatetime datetime);

create table DB_Productclass (
  classid integer primary key, classname text, parentid int not null default 0,
  visible boolean not null default 0, classorder int not null default 0);
