create table [contact] (con_Id integer primary key autoincrement, user_Id int, con_name text, email text, subject text, message text);
create table [order] (o_Id integer primary key autoincrement, user_Id int, order_date text, approve_date text, total_price int);
create table [orderDetail] (sr_no integer primary key autoincrement, item text, quantity_packs int, price int, o_Id int, size text, color text);
create table [product] (p_Id integer primary key autoincrement, user_Id int, cname text, sub_name text, code_num text, size text, color text, stock text, t_amount text, images text);
create table [user] (user_Id integer primary key autoincrement, uname text, cnic text, email text, address text, phone_no text, password text, type text);
