-- Sample rows for the lists that other parts of the ERP keep: two colleges and their tests,
-- devices, hostels, staff types, staff categories, departments and shifts.
REPLACE INTO college VALUES (13, 'Arts and Science College'), (14, 'Engineering College');
REPLACE INTO cam_test VALUES (13, 'CAM I'), (13, 'CAM II'), (14, 'Model Exam');
REPLACE INTO attendance_device VALUES (1, 'Main Gate', 13), (2, 'Library', 13), (3, 'Office', 13), (4, 'Workshop', 14);
REPLACE INTO hostel VALUES (1, 'Boys Hostel', 13), (2, 'Girls Hostel', 13), (3, 'Campus Hostel', 14);
REPLACE INTO staff_type VALUES ('Teaching', 13), ('Non Teaching', 13), ('Technical', 13), ('Teaching', 14);
REPLACE INTO staff_category VALUES ('PROF', 'Professor', 13), ('ASST', 'Assistant Professor', 13), ('LAB', 'Lab Assistant', 13), ('LEC', 'Lecturer', 14);
REPLACE INTO department VALUES ('CS', 'Computer Science', 13), ('MA', 'Mathematics', 13), ('ME', 'Mechanical', 14);
REPLACE INTO shift VALUES ('General', 13), ('Morning', 13), ('Day', 14);
