-- Schema TALNERIX_GPDB: the tables, procedures, view and seed data that HomeController and
-- AccountController call. Loaded once by db/start.sh (the server runs with
-- --lower-case-table-names=1, so TALNERIX_GPDB and talnerix_gpdb are the same schema).
SET sql_mode = 'STRICT_TRANS_TABLES,NO_ZERO_IN_DATE,NO_ZERO_DATE,ERROR_FOR_DIVISION_BY_ZERO,NO_ENGINE_SUBSTITUTION';

CREATE DATABASE talnerix_gpdb CHARACTER SET utf8mb4;
USE talnerix_gpdb;

CREATE TABLE nationalid_type (id_nationalid_type INT PRIMARY KEY, nationalid_value VARCHAR(50) NOT NULL);
CREATE TABLE gender (id_gender INT PRIMARY KEY, gender_value VARCHAR(20) NOT NULL);
CREATE TABLE nationality (id_nationality INT PRIMARY KEY, nationality_value VARCHAR(50) NOT NULL);
CREATE TABLE emp_category (id_emp_category INT PRIMARY KEY, emp_categoty_value VARCHAR(50) NOT NULL);
CREATE TABLE befeficiary_relation (id_befeficiary_relation INT PRIMARY KEY, befeficiary_relation_value VARCHAR(50) NOT NULL);
CREATE TABLE payment_mode (id_payment_mode INT PRIMARY KEY, payment_mode_value VARCHAR(20) NOT NULL);
CREATE TABLE packages (id_pkg INT PRIMARY KEY, pkg_name VARCHAR(50) NOT NULL);

-- Plans 1 to 5 with the amounts (LAK) that the insurance form prints; plan 5 has none.
CREATE TABLE plans (
    id_plan INT PRIMARY KEY,
    plan_name VARCHAR(20) NOT NULL,
    plan_gtl BIGINT NOT NULL,
    plan_gadd BIGINT NOT NULL,
    plan_gahib BIGINT NOT NULL
);

-- The GTL, GADD and GAHIB amount that each package offers for each plan.
CREATE TABLE pkg_plan (
    id_plan INT NOT NULL REFERENCES plans (id_plan),
    pack_id INT NOT NULL REFERENCES packages (id_pkg),
    pkg_plan_type VARCHAR(5) NOT NULL,
    pkg_plan_value VARCHAR(20) NOT NULL,
    PRIMARY KEY (pack_id, id_plan, pkg_plan_type)
);

CREATE TABLE organization (
    id_org INT AUTO_INCREMENT PRIMARY KEY,
    org_name VARCHAR(100) NOT NULL,
    org_contact_person VARCHAR(100),
    org_business_nature VARCHAR(100),
    org_village VARCHAR(100),
    org_district VARCHAR(100),
    org_province VARCHAR(100),
    org_primary_email VARCHAR(100),
    org_email1 VARCHAR(100),
    org_email2 VARCHAR(100),
    org_email3 VARCHAR(100),
    org_telephone VARCHAR(30),
    org_phone VARCHAR(30)
);

-- Read by sign-in through MyDBContext (ElnoTix.Models.Users). Type 2 enters members.
CREATE TABLE users (
    user_name VARCHAR(50) PRIMARY KEY,
    user_password VARCHAR(100) COLLATE utf8mb4_bin NOT NULL,
    user_type_id INT NOT NULL,
    user_organization_id INT NOT NULL REFERENCES organization (id_org)
);

CREATE TABLE application (
    id_application INT AUTO_INCREMENT PRIMARY KEY,
    id_org INT NOT NULL REFERENCES organization (id_org),
    appl_effective_date DATE NOT NULL,
    appl_quote_num VARCHAR(50) NOT NULL,
    id_payment_mode INT NOT NULL REFERENCES payment_mode (id_payment_mode),
    appl_otr_gp_insur TINYINT NOT NULL,
    appl_otr_gp_ins_name VARCHAR(100),
    appl_otr_ins_termination_dt DATE,
    appl_applicant_name VARCHAR(100) NOT NULL,
    appl_applicant_position VARCHAR(100) NOT NULL,
    application_date DATE NOT NULL,
    appl_applicant_signature_file VARCHAR(255),
    appl_company_stamp_file VARCHAR(255)
);

CREATE TABLE appl_member (
    member_id INT AUTO_INCREMENT PRIMARY KEY,
    id_org INT NOT NULL REFERENCES organization (id_org),
    member_name VARCHAR(100) NOT NULL,
    member_id_type INT NOT NULL REFERENCES nationalid_type (id_nationalid_type),
    member_id_number VARCHAR(50) NOT NULL,
    member_dob DATE NOT NULL,
    member_gender INT NOT NULL REFERENCES gender (id_gender),
    member_nationality INT NOT NULL REFERENCES nationality (id_nationality),
    member_occupation VARCHAR(100),
    member_emp_spou VARCHAR(20) NOT NULL,
    member_related_emp_name VARCHAR(100),
    member_emp_category INT NOT NULL REFERENCES emp_category (id_emp_category),
    member_coverage_plan INT NOT NULL REFERENCES plans (id_plan),
    member_gtl VARCHAR(20) NOT NULL,
    member_gadd VARCHAR(20) NOT NULL,
    member_gahib VARCHAR(20) NOT NULL,
    member_salary VARCHAR(30),
    member_effective_date DATE NOT NULL,
    member_employeement_date DATE NOT NULL,
    member_beneficiary_1 VARCHAR(100),
    member_proportion_1 INT,
    member_befeficiary_rela_1 INT REFERENCES befeficiary_relation (id_befeficiary_relation),
    member_beneficiary_2 VARCHAR(100),
    member_proportion_2 INT,
    member_befeficiary_rela_2 INT REFERENCES befeficiary_relation (id_befeficiary_relation),
    member_beneficiary_3 VARCHAR(100),
    member_proportion_3 INT,
    member_befeficiary_rela_3 INT REFERENCES befeficiary_relation (id_befeficiary_relation),
    member_phone_number VARCHAR(30),
    member_email VARCHAR(100)
);

-- The member list: ids turned into their texts, and GADD (stored as the package whose amount
-- was chosen for the member's plan) into that amount.
CREATE VIEW member_data_view AS
SELECT m.id_org, m.member_id, m.member_name, t.nationalid_value, m.member_id_number, m.member_dob,
       g.gender_value, n.nationality_value, m.member_occupation, m.member_emp_spou,
       m.member_related_emp_name, c.emp_categoty_value, p.plan_name,
       m.member_gtl AS GTL, COALESCE(pp.pkg_plan_value, m.member_gadd) AS GADD, m.member_gahib AS GAHIB,
       m.member_salary, m.member_effective_date, m.member_employeement_date,
       m.member_beneficiary_1, m.member_proportion_1, r1.befeficiary_relation_value AS member_befeficiary_rela_1,
       m.member_beneficiary_2, m.member_proportion_2, r2.befeficiary_relation_value AS member_befeficiary_rela_2,
       m.member_beneficiary_3, m.member_proportion_3, r3.befeficiary_relation_value AS member_befeficiary_rela_3,
       m.member_phone_number, m.member_email
FROM appl_member m
JOIN nationalid_type t ON t.id_nationalid_type = m.member_id_type
JOIN gender g ON g.id_gender = m.member_gender
JOIN nationality n ON n.id_nationality = m.member_nationality
JOIN emp_category c ON c.id_emp_category = m.member_emp_category
JOIN plans p ON p.id_plan = m.member_coverage_plan
LEFT JOIN pkg_plan pp ON pp.pkg_plan_type = 'GADD' AND pp.id_plan = m.member_coverage_plan AND pp.pack_id = m.member_gadd
LEFT JOIN befeficiary_relation r1 ON r1.id_befeficiary_relation = m.member_befeficiary_rela_1
LEFT JOIN befeficiary_relation r2 ON r2.id_befeficiary_relation = m.member_befeficiary_rela_2
LEFT JOIN befeficiary_relation r3 ON r3.id_befeficiary_relation = m.member_befeficiary_rela_3;

DELIMITER //

CREATE PROCEDURE PROC_GET_ALL_DROPDOWN_DATA()
BEGIN
    SELECT id_nationalid_type, nationalid_value FROM nationalid_type ORDER BY id_nationalid_type;
    SELECT id_gender, gender_value FROM gender ORDER BY id_gender;
    SELECT id_nationality, nationality_value FROM nationality ORDER BY id_nationality;
    SELECT id_emp_category, emp_categoty_value FROM emp_category ORDER BY id_emp_category;
    SELECT id_pkg, pkg_name FROM packages ORDER BY id_pkg;
    SELECT id_befeficiary_relation, befeficiary_relation_value FROM befeficiary_relation ORDER BY id_befeficiary_relation;
    SELECT id_plan, plan_name FROM plans ORDER BY id_plan;
    SELECT id_plan AS ID_PLAN, pack_id AS PACK_ID, pkg_plan_value AS PKG_PLAN_VALUE
        FROM pkg_plan WHERE pkg_plan_type = 'GTL' ORDER BY pack_id, id_plan;
    SELECT id_plan AS ID_PLAN, pack_id AS PACK_ID, pkg_plan_value AS PKG_PLAN_VALUE
        FROM pkg_plan WHERE pkg_plan_type = 'GAHIB' ORDER BY pack_id, id_plan;
END //

-- The basic plan (GTL) amounts of a package, by plan.
CREATE PROCEDURE PROC_GET_PLAN_DATA(IN IP_ID_PKG INT)
BEGIN
    SELECT p.plan_name AS PLAN_NAME, pp.pkg_plan_value AS PLAN_VALUE
    FROM pkg_plan pp JOIN plans p ON p.id_plan = pp.id_plan
    WHERE pp.pack_id = IP_ID_PKG AND pp.pkg_plan_type = 'GTL'
    ORDER BY pp.id_plan;
END //

-- The GADD rider amounts of a plan, by package.
CREATE PROCEDURE GET_Package_Data(IN ID_PLAN INT)
BEGIN
    SELECT pp.pack_id AS PACK_ID, pp.pkg_plan_value AS PLAN_VALUE
    FROM pkg_plan pp
    WHERE pp.id_plan = ID_PLAN AND pp.pkg_plan_type = 'GADD'
    ORDER BY pp.pack_id;
END //

CREATE PROCEDURE get_org_dtls(IN IP_ID_ORG INT)
BEGIN
    SELECT org_name, org_business_nature, org_telephone, org_phone, org_primary_email,
           org_village AS org_Village, org_province, org_district
    FROM organization WHERE id_org = IP_ID_ORG;
END //

-- The plans that the organization's members are on, with the plan's amounts and member count.
CREATE PROCEDURE get_org_pkg_dtls(IN IP_ID_ORG INT)
BEGIN
    SELECT p.id_plan AS PLAN, p.plan_gtl AS GTL, p.plan_gadd AS GADD, p.plan_gahib AS GAHIB,
           COUNT(m.member_id) AS Total
    FROM plans p JOIN appl_member m ON m.member_coverage_plan = p.id_plan
    WHERE m.id_org = IP_ID_ORG
    GROUP BY p.id_plan, p.plan_gtl, p.plan_gadd, p.plan_gahib
    ORDER BY p.id_plan;
END //

-- The organization's name with the quotation number and effective date of its latest application.
CREATE PROCEDURE get_org_quo_date_dtls(IN IP_ID_ORG INT)
BEGIN
    SELECT o.org_name, a.appl_quote_num, a.appl_effective_date
    FROM organization o JOIN application a ON a.id_org = o.id_org
    WHERE o.id_org = IP_ID_ORG
    ORDER BY a.id_application DESC
    LIMIT 1;
END //

CREATE PROCEDURE PROC_UPDATE_ORG(
    IN IP_ID_ORG INT, IN IP_ORG_NAME VARCHAR(255), IN IP_ORG_CONTACT_PERSON VARCHAR(255),
    IN IP_ORG_BUSINESS_NATURE VARCHAR(255), IN IP_ORG_VILLAGE VARCHAR(255), IN IP_ORG_DISTRICT VARCHAR(255),
    IN IP_ORG_PROVINCE VARCHAR(255), IN IP_ORG_PRIMARY_EMAIL VARCHAR(255), IN IP_ORG_EMAIL1 VARCHAR(255),
    IN IP_ORG_EMAIL2 VARCHAR(255), IN IP_ORG_EMAIL3 VARCHAR(255), IN IP_ORG_TELEPHONE VARCHAR(255),
    IN IP_ORG_PHONE VARCHAR(255), OUT OP_ERROR_MSG VARCHAR(1000))
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION
        GET DIAGNOSTICS CONDITION 1 OP_ERROR_MSG = MESSAGE_TEXT;
    SET OP_ERROR_MSG = '';
    UPDATE organization
    SET org_name = IP_ORG_NAME, org_contact_person = IP_ORG_CONTACT_PERSON,
        org_business_nature = IP_ORG_BUSINESS_NATURE, org_village = IP_ORG_VILLAGE,
        org_district = IP_ORG_DISTRICT, org_province = IP_ORG_PROVINCE,
        org_primary_email = IP_ORG_PRIMARY_EMAIL, org_email1 = IP_ORG_EMAIL1, org_email2 = IP_ORG_EMAIL2,
        org_email3 = IP_ORG_EMAIL3, org_telephone = IP_ORG_TELEPHONE, org_phone = IP_ORG_PHONE
    WHERE id_org = IP_ID_ORG;
END //

CREATE PROCEDURE PROC_CREATE_APPLICATION(
    IN IP_ID_ORG INT, IN IP_APPL_EFFECTIVE_DATE VARCHAR(255), IN IP_APPL_QUOTE_NUM VARCHAR(255),
    IN IP_PAYMENT_MODE INT, IN IP_APPL_OTR_GP_INSUR INT, IN IP_APPL_OTR_GP_INS_NAME VARCHAR(255),
    IN IP_APPL_OTR_INS_TERMINATION_DT VARCHAR(255), IN IP_APPL_APPLICANT_NAME VARCHAR(255),
    IN IP_APPL_APPLICANT_POSITION VARCHAR(255), IN IP_APPLICATION_DATE VARCHAR(255),
    IN IP_APPL_APPLICANT_SIGNATURE_FILE VARCHAR(255), IN IP_APPL_COMPANY_STAMP_FILE VARCHAR(255),
    OUT ID_APPLICATION INT, OUT OP_ERROR_MSG VARCHAR(1000))
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION
        GET DIAGNOSTICS CONDITION 1 OP_ERROR_MSG = MESSAGE_TEXT;
    SET OP_ERROR_MSG = '';
    INSERT INTO application (id_org, appl_effective_date, appl_quote_num, id_payment_mode, appl_otr_gp_insur,
        appl_otr_gp_ins_name, appl_otr_ins_termination_dt, appl_applicant_name, appl_applicant_position,
        application_date, appl_applicant_signature_file, appl_company_stamp_file)
    VALUES (IP_ID_ORG, IP_APPL_EFFECTIVE_DATE, IP_APPL_QUOTE_NUM, IP_PAYMENT_MODE, IP_APPL_OTR_GP_INSUR,
        IP_APPL_OTR_GP_INS_NAME, IP_APPL_OTR_INS_TERMINATION_DT, IP_APPL_APPLICANT_NAME, IP_APPL_APPLICANT_POSITION,
        IP_APPLICATION_DATE, IP_APPL_APPLICANT_SIGNATURE_FILE, IP_APPL_COMPANY_STAMP_FILE);
    SET ID_APPLICATION = LAST_INSERT_ID();
END //

CREATE PROCEDURE PROC_CREATE_APPL_MEMBER(
    IN IP_ID_ORG INT, IN IP_MEMBER_NAME VARCHAR(255), IN IP_MEMBER_ID_TYPE INT, IN IP_MEMBER_ID_NUMBER VARCHAR(255),
    IN IP_MEMBER_DOB VARCHAR(255), IN IP_MEMBER_GENDER INT, IN IP_MEMBER_NATIONALITY INT,
    IN IP_MEMBER_OCCUPATION VARCHAR(255), IN IP_MEMBER_EMP_SPOU VARCHAR(255), IN IP_MEMBER_RELATED_EMP_NAME VARCHAR(255),
    IN IP_MEMBER_EMP_CATEGORY INT, IN IP_MEMBER_GTL VARCHAR(255), IN IP_MEMBER_GADD VARCHAR(255),
    IN IP_MEMBER_GAHIB VARCHAR(255), IN IP_MEMBER_COVERAGE_PLAN INT, IN IP_MEMBER_SALARY VARCHAR(255),
    IN IP_MEMBER_EFFECTIVE_DATE VARCHAR(255), IN IP_MEMBER_EMPLOYEEMENT_DATE VARCHAR(255),
    IN IP_MEMBER_BENEFICIARY_1 VARCHAR(255), IN IP_MEMBER_PROPORTION_1 INT, IN IP_MEMBER_BENEFICIARY_REL_1 VARCHAR(255),
    IN IP_MEMBER_BENEFICIARY_2 VARCHAR(255), IN IP_MEMBER_PROPORTION_2 INT, IN IP_MEMBER_BENEFICIARY_REL_2 VARCHAR(255),
    IN IP_MEMBER_BENEFICIARY_3 VARCHAR(255), IN IP_MEMBER_PROPORTION_3 INT, IN IP_MEMBER_BENEFICIARY_REL_3 VARCHAR(255),
    IN IP_MEMBER_PHONE VARCHAR(255), IN IP_MEMBER_EMAIL VARCHAR(255),
    OUT OP_ID_APPL_MEMBER INT, OUT OP_ERROR_MSG VARCHAR(1000))
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION
        GET DIAGNOSTICS CONDITION 1 OP_ERROR_MSG = MESSAGE_TEXT;
    SET OP_ERROR_MSG = '';
    INSERT INTO appl_member (id_org, member_name, member_id_type, member_id_number, member_dob, member_gender,
        member_nationality, member_occupation, member_emp_spou, member_related_emp_name, member_emp_category,
        member_coverage_plan, member_gtl, member_gadd, member_gahib, member_salary, member_effective_date,
        member_employeement_date, member_beneficiary_1, member_proportion_1, member_befeficiary_rela_1,
        member_beneficiary_2, member_proportion_2, member_befeficiary_rela_2, member_beneficiary_3,
        member_proportion_3, member_befeficiary_rela_3, member_phone_number, member_email)
    VALUES (IP_ID_ORG, IP_MEMBER_NAME, IP_MEMBER_ID_TYPE, IP_MEMBER_ID_NUMBER, IP_MEMBER_DOB, IP_MEMBER_GENDER,
        IP_MEMBER_NATIONALITY, IP_MEMBER_OCCUPATION, IP_MEMBER_EMP_SPOU, IP_MEMBER_RELATED_EMP_NAME, IP_MEMBER_EMP_CATEGORY,
        IP_MEMBER_COVERAGE_PLAN, IP_MEMBER_GTL, IP_MEMBER_GADD, IP_MEMBER_GAHIB, IP_MEMBER_SALARY, IP_MEMBER_EFFECTIVE_DATE,
        IP_MEMBER_EMPLOYEEMENT_DATE, IP_MEMBER_BENEFICIARY_1, IP_MEMBER_PROPORTION_1, IP_MEMBER_BENEFICIARY_REL_1,
        IP_MEMBER_BENEFICIARY_2, IP_MEMBER_PROPORTION_2, IP_MEMBER_BENEFICIARY_REL_2, IP_MEMBER_BENEFICIARY_3,
        IP_MEMBER_PROPORTION_3, IP_MEMBER_BENEFICIARY_REL_3, IP_MEMBER_PHONE, IP_MEMBER_EMAIL);
    SET OP_ID_APPL_MEMBER = LAST_INSERT_ID();
END //

DELIMITER ;

-- Seed data.
INSERT INTO nationalid_type VALUES (1, 'National ID'), (2, 'Passport'), (3, 'Family Book');
INSERT INTO gender VALUES (1, 'Male'), (2, 'Female');
INSERT INTO nationality VALUES (1, 'Lao'), (2, 'Thai'), (3, 'Vietnamese'), (4, 'Other');
INSERT INTO emp_category VALUES (1, 'Executive'), (2, 'Manager'), (3, 'Staff');
INSERT INTO befeficiary_relation VALUES (1, 'Spouse'), (2, 'Child'), (3, 'Parent'), (4, 'Sibling');
INSERT INTO payment_mode VALUES (1, 'Semi-Yearly'), (2, 'Yearly');
INSERT INTO packages VALUES (1, 'Package A'), (2, 'Package B');
INSERT INTO plans VALUES
    (1, 'Plan 1', 10000000, 10000000, 100000),
    (2, 'Plan 2', 20000000, 20000000, 200000),
    (3, 'Plan 3', 30000000, 30000000, 300000),
    (4, 'Plan 4', 50000000, 50000000, 500000),
    (5, 'Plan 5', 0, 0, 0);
INSERT INTO pkg_plan VALUES
    (1, 1, 'GTL', '10,000,000'), (2, 1, 'GTL', '20,000,000'), (3, 1, 'GTL', '30,000,000'), (4, 1, 'GTL', '50,000,000'),
    (1, 1, 'GADD', '10,000,000'), (2, 1, 'GADD', '20,000,000'), (3, 1, 'GADD', '30,000,000'), (4, 1, 'GADD', '50,000,000'),
    (1, 1, 'GAHIB', '100,000'), (2, 1, 'GAHIB', '200,000'), (3, 1, 'GAHIB', '300,000'), (4, 1, 'GAHIB', '500,000'),
    (1, 2, 'GTL', '15,000,000'), (2, 2, 'GTL', '25,000,000'),
    (1, 2, 'GADD', '5,000,000'), (2, 2, 'GADD', '15,000,000'),
    (1, 2, 'GAHIB', '150,000'), (2, 2, 'GAHIB', '250,000');
INSERT INTO organization (id_org, org_name, org_contact_person, org_business_nature, org_village, org_district,
    org_province, org_primary_email, org_telephone, org_phone)
VALUES (1, 'Demo Trading Co., Ltd.', 'Somchai', 'Trading', 'Ban Phonxay', 'Xaysetha', 'Vientiane Capital',
    'hr@demo-trading.la', '021 123 456', '020 5555 1234');
INSERT INTO users VALUES ('company', 'company123', 1, 1), ('member', 'member123', 2, 1);

-- The account the web app signs in with (appsettings.json).
CREATE USER IF NOT EXISTS 'talnerix'@'127.0.0.1' IDENTIFIED BY 'talnerix';
GRANT ALL PRIVILEGES ON talnerix_gpdb.* TO 'talnerix'@'127.0.0.1';
