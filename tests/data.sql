-- The tests' own rows, on top of the schema.
insert into DB_Shuxinvalue values (1, '2.4英寸'), (2, '无摄像头');
insert into DB_Shoppro (proid,proname,propinpai,typeid,prokey,promark,procontenten,proprice1,proscore1,propic1,propic2,clicks,parameter_4,parameter_3,para_1,para_01,protype,visible,proisshow,languages,proorder)
  values (1,'星光手机',5,7,'双卡','超长待机','<b>详细介绍</b>',1000,20,'p1.jpg','p1s.jpg',3,1,2,1,'蓝牙2.0',0,1,1,1,2),
         (2,'月光手机',5,7,'直板','轻薄','',800,10,'p2.jpg','p2s.jpg',0,0,0,0,'',0,1,1,1,1),
         (3,'隐藏手机',5,7,'','','',700,0,'p3.jpg','p3s.jpg',0,0,0,0,'',0,0,1,1,0),
         (4,'他牌手机',6,7,'','','',600,0,'p4.jpg','p4s.jpg',0,0,0,0,'',0,1,1,1,0);
insert into DB_Spe values (11, 1, '黑色', 1099.5), (12, 1, '白色', 1200), (13, 4, '红色', 500);
insert into DB_Shoppic values (1, 1, 'product\p1b.jpg', '背面');

insert into DB_Pay values (1, '货到付款', 10, '送货上门收款');
insert into DB_Shipping values (1, '快递', '三天送达', 15.5);
insert into DB_Card values (1, 'CARD-888');
insert into DB_Order (orderid,ordercode,ordertime,states,pay,ship,cardid,cardprice,scoreprice,orderscore,cname,tel,email,cname1,address1,content1)
  values (1,'NO20261201','2026-12-01 10:00:00',1,1,1,1,50,30,40,'张三','010-1234','zs@example.com','李四','北京路1号','请尽快');
insert into DB_Car (productid,orderid,pronum,flag,price,sumprice,contents,temp) values
  (1,1,2,1,1100,2200,'黑色',7), (2,1,1,1,800.25,800.25,'',7), (4,1,1,0,600,600,'未下单',7), (4,2,1,1,600,600,'另一订单',8);

insert into DB_Newsclass values (3, '行业动态');
insert into DB_News values (9, '新品发布', '<p>星光手机<em>上市</em></p>', '王五', '2026-11-30 09:00:00'), (10, '旧闻', '另一篇', '赵六', '2026-01-01 09:00:00');

insert into DB_Productclass values (30, '隐藏分类', 267, 0, 0), (31, '智能手机', 267, 1, 2), (32, '老人手机', 267, 1, 1), (33, '配件', 268, 1, 0);
