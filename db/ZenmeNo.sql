-- ZenmeNo 的 SQLite 库：start.sh 在 web/App_Data/ZenmeNo.db 不存在时用本文件建库。
-- 日期一律存为文本 yyyy-MM-dd HH:mm:ss。

-- 管理员，密码为整个 MD5（大写十六进制）；AdminChannel 为管理的频道代码，以逗号分隔
create table Admin_Infor(AdminId integer primary key autoincrement, AdminName text not null unique, AdminPass text not null, AdminEmail text, AdminPower integer not null default 0, AdminChannel text not null default '');
-- 后台菜单的频道：ChannelParent=0 为一级频道，否则为所属一级频道的 ChannelId
create table Admin_Channel(ChannelId integer primary key, ChannelTitle text not null, ChannelCode text not null, ChannelParent integer not null, ChannelUrl text);
-- 银行，0000 为全省
create table tBank(tBankCode text primary key, tName text not null);
-- 操作员，密码为 MD5 的中间16位；nUserPower 0 本行，1 全省
create table tUser(tId integer primary key autoincrement, tUserName text not null unique, tPassword text not null, tUserEmail text, tMobile text, tBankName text, nUserPower integer not null default 0, tBankCode text, dAddDate text, tRemark text, nIsValid integer not null default 1);
create table tMessage(tId integer primary key autoincrement, tUserName text not null, tContent text);
-- 对账单；dReplyDate 为空即未回执（滞压）
create table tCoList(tId integer primary key, tBankCode text not null, tMonth text not null, tName text, tCoFlag text, nBillNum integer, tMailMode text, dSpecDate text, tRemark text, tSpecCode text, tReplyMode text, tReplyBank text, dReplyDate text, tReplyMan text, tBatchNo text);
-- 对账单的各账户：账号与条码
create table tCoBill(tCoId integer not null, tAcntNo text not null, tBarcode text);
-- 对账单的电话记录，tRecordFile 为 ZenmeNo.RecordFilePath 下的录音文件名
create table tCoPhoneRec(tId integer primary key autoincrement, tCoId integer not null, dCallDate text, tPhoneNo text, tContent text, tRecordFile text not null default '');

-- 超级管理员 示例超管，密码 zenmeno123
insert into Admin_Infor(AdminName,AdminPass,AdminEmail,AdminPower,AdminChannel) values('示例超管','5210E05710948A555F5A37579517DE74','admin@example.com',2,'');

insert into Admin_Channel values(1,'管理员管理','A',0,null);
insert into Admin_Channel values(2,'管理员列表','A01',1,'Admin/admin_admin.aspx');
insert into Admin_Channel values(3,'添加管理员','A02',1,'Admin/admin_admin_add.aspx');
insert into Admin_Channel values(4,'修改本人密码','A03',1,'Admin/admin_admin_passedit.aspx');
insert into Admin_Channel values(5,'操作员管理','U',0,null);
insert into Admin_Channel values(6,'操作员列表','U01',5,'AdminUser/admin_User.aspx');
insert into Admin_Channel values(7,'添加操作员','U02',5,'AdminUser/admin_User_add.aspx');
insert into Admin_Channel values(8,'修改本人密码','U03',5,'AdminUser/admin_User_passedit.aspx');
