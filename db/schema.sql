-- The site's tables (Model.DatabaseEntities) and the rows that its pages need to open.
CREATE TABLE "Users" (
    "ID" serial PRIMARY KEY,
    "UserName" text NOT NULL,
    "Name" text,
    "Password" text NOT NULL
);

CREATE TABLE "GeneralSettings" (
    "ID" serial PRIMARY KEY,
    "SiteName" text, "SiteNameEn" text, "SiteNameAr" text,
    "Slogan" text, "SloganEn" text, "SloganAr" text,
    "MetaKey" text, "MetaKeyEn" text, "MetaKeyAr" text,
    "MetaDesc" text, "MetaDescEn" text, "MetaDescAr" text
);

CREATE TABLE "Pages" (
    "ID" serial PRIMARY KEY,
    "Name" text, "NameEn" text, "NameAr" text,
    "Link" text, "LinkEn" text, "LinkAr" text,
    "Content" text, "ContentEn" text, "ContentAr" text,
    "MetaKey" text, "MetaKeyEn" text, "MetaKeyAr" text,
    "MetaDesc" text, "MetaDescEn" text, "MetaDescAr" text
);

CREATE TABLE "Categories" (
    "ID" serial PRIMARY KEY,
    "ParentCategoryID" integer REFERENCES "Categories" ("ID") ON DELETE SET NULL,
    "Name" text, "NameEn" text, "NameAr" text,
    "Link" text, "LinkEn" text, "LinkAr" text,
    "ItemOrder" integer NOT NULL DEFAULT 0,
    "ImageURL" text, "ImageURLEn" text, "ImageURLAr" text,
    "InnerImageURL" text, "InnerImageURLEn" text, "InnerImageURLAr" text
);

CREATE TABLE "Projects" (
    "ID" serial PRIMARY KEY,
    "CategoryID" integer REFERENCES "Categories" ("ID") ON DELETE SET NULL,
    "Name" text, "NameEn" text, "NameAr" text,
    "Description" text, "DescriptionEn" text, "DescriptionAr" text,
    "StartDate" timestamp, "EndDate" timestamp,
    "TotalConsturctionArea" text,
    "ImageURL" text
);

CREATE TABLE "Products" (
    "ProductID" serial PRIMARY KEY,
    "CatID" integer NOT NULL REFERENCES "Categories" ("ID") ON DELETE CASCADE,
    "Content" text, "ContentEn" text, "ContentAr" text,
    "MetaKey" text, "MetaKeyEn" text, "MetaKeyAr" text,
    "MetaDesc" text, "MetaDescEn" text, "MetaDescAr" text,
    "FilePath" text
);

CREATE TABLE "Images" (
    "ImageID" serial PRIMARY KEY,
    "ProductID" integer NOT NULL REFERENCES "Products" ("ProductID") ON DELETE CASCADE,
    "Name" text, "NameEn" text, "NameAr" text,
    "Description" text, "DescriptionEn" text, "DescriptionAr" text,
    "ImageURL" text,
    "Embed" text
);

CREATE TABLE "EmailLists" (
    "EmailID" serial PRIMARY KEY,
    "Text" text, "TextEn" text, "TextAr" text,
    "Email" text,
    "ItemOrder" integer NOT NULL DEFAULT 0
);

INSERT INTO "GeneralSettings" ("SiteName", "SiteNameEn", "SiteNameAr", "Slogan", "SloganEn", "SloganAr", "MetaKey", "MetaKeyEn", "MetaKeyAr", "MetaDesc", "MetaDescEn", "MetaDescAr")
VALUES ('Firma', 'Company', 'الشركة', 'Güvenilir çözüm ortağınız', 'Your reliable partner', 'شريككم الموثوق', 'firma, inşaat', 'company, construction', 'شركة، بناء', 'Firma web sitesi', 'Company web site', 'موقع الشركة');

INSERT INTO "Pages" ("ID", "Name", "NameEn", "NameAr", "Link", "LinkEn", "LinkAr", "Content", "ContentEn", "ContentAr") VALUES
(2, 'Hakkımızda', 'About Us', 'من نحن', 'hakkimizda', 'about-us', 'about-us', '<p>Firmamız hakkında.</p>', '<p>About our company.</p>', '<p>عن شركتنا.</p>'),
(3, 'Kalite Belgeleri', 'Quality Certificates', 'شهادات الجودة', 'kalite-belgeleri', 'quality-certificates', 'quality-certificates', '<p>Kalite belgelerimiz.</p>', '<p>Our quality certificates.</p>', '<p>شهادات الجودة لدينا.</p>'),
(4, 'Projeler', 'Projects', 'المشاريع', 'projeler-sayfasi', 'projects-page', 'projects-page', '<p>Projelerimiz.</p>', '<p>Our projects.</p>', '<p>مشاريعنا.</p>'),
(5, 'İletişim', 'Contact', 'اتصل بنا', 'iletisim', 'contact', 'contact', '<p>Adres ve telefon bilgilerimiz.</p>', '<p>Our address and phone.</p>', '<p>عنواننا وهاتفنا.</p>'),
(6, 'Vizyon', 'Vision', 'الرؤية', 'vizyon', 'vision', 'vision', '<p>Vizyonumuz.</p>', '<p>Our vision.</p>', '<p>رؤيتنا.</p>'),
(7, 'Misyon', 'Mission', 'الرسالة', 'misyon', 'mission', 'mission', '<p>Misyonumuz.</p>', '<p>Our mission.</p>', '<p>رسالتنا.</p>'),
(10, 'İletişim Formu', 'Contact Form', 'نموذج الاتصال', 'iletisim-formu', 'contact-form', 'contact-form', '<p>Bize yazın.</p>', '<p>Write to us.</p>', '<p>راسلنا.</p>');
SELECT setval('"Pages_ID_seq"', 10);

-- The admin user: admin / admin123 (the password is stored as its MD5).
INSERT INTO "Users" ("UserName", "Name", "Password") VALUES ('admin', 'Yönetici', md5('admin123'));
