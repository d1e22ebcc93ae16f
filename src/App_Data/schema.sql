CREATE TABLE IF NOT EXISTS college (college_code INT PRIMARY KEY, college_name VARCHAR(200) NOT NULL);
CREATE TABLE IF NOT EXISTS cam_test (college_code INT NOT NULL, test_name VARCHAR(100) NOT NULL, PRIMARY KEY (college_code, test_name));
CREATE TABLE IF NOT EXISTS attendance_device (device_id INT PRIMARY KEY, device_name VARCHAR(100) NOT NULL, college_code INT NOT NULL);
CREATE TABLE IF NOT EXISTS hostel (hostel_id INT PRIMARY KEY, hostel_name VARCHAR(100) NOT NULL, college_code INT NOT NULL);
CREATE TABLE IF NOT EXISTS staff_type (staff_type VARCHAR(50) NOT NULL, college_code INT NOT NULL, PRIMARY KEY (college_code, staff_type));
CREATE TABLE IF NOT EXISTS staff_category (category_code VARCHAR(20) NOT NULL, category_name VARCHAR(100) NOT NULL, college_code INT NOT NULL, PRIMARY KEY (college_code, category_code));
CREATE TABLE IF NOT EXISTS department (dept_code VARCHAR(20) NOT NULL, dept_name VARCHAR(100) NOT NULL, college_code INT NOT NULL, PRIMARY KEY (college_code, dept_code));
CREATE TABLE IF NOT EXISTS shift (shift_name VARCHAR(50) NOT NULL, college_code INT NOT NULL, PRIMARY KEY (college_code, shift_name));
CREATE TABLE IF NOT EXISTS sms_settings (
    college_code INT NOT NULL,
    mode VARCHAR(4) NOT NULL,
    type INT NOT NULL,
    sending_time TIME, sending_date DATE, send_sms TINYINT(1),
    to_student TINYINT(1), to_staff TINYINT(1), to_hod TINYINT(1), to_higher_officials TINYINT(1),
    mobile_nos VARCHAR(1000), email_ids VARCHAR(2000),
    to_student_mobile TINYINT(1), to_father_mobile TINYINT(1), to_mother_mobile TINYINT(1),
    hod_student_wish TINYINT(1), hod_staff_wish TINYINT(1),
    group_by_hosteller TINYINT(1), include_long_absentees TINYINT(1), long_absent_days INT,
    test_name VARCHAR(100), session TINYINT, with_leave_type TINYINT(1), group_by TINYINT(1),
    staff_group TINYINT, select_list TINYINT(1), staff_list VARCHAR(1000),
    hostel_ids VARCHAR(1000), device_ids VARCHAR(1000), from_date DATE, to_date DATE,
    mark_absent_morning TINYINT(1), mark_absent_evening TINYINT(1), dept_code VARCHAR(20), shift_name VARCHAR(50),
    alternate_time1 TIME, alternate_time2 TIME, days_before_remind INT, day_once INT,
    PRIMARY KEY (college_code, mode, type)
);
