-- ScheduFlow database: the tables, view, stored procedure and built-in rows the Scheduler uses.
-- Run once against an empty database named ScheduFlow (batches are separated by GO).
-- Times: *_created_tm defaults to the insert time; the table adapters set *_modified_tm = getdate()
-- on every update and log each delete in deletedrecord, which sp_CheckUpdates counts.

CREATE TABLE resource (
    resource_id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    resource_color int NULL,
    resource_name nvarchar(100) NULL,
    resource_firstname nvarchar(50) NULL,
    resource_lastname nvarchar(50) NULL,
    resource_address nvarchar(100) NULL,
    resource_address2 nvarchar(100) NULL,
    resource_city nvarchar(50) NULL,
    resource_state nvarchar(50) NULL,
    resource_zip nvarchar(20) NULL,
    resource_homephone nvarchar(30) NULL,
    resource_workphone nvarchar(30) NULL,
    resource_mobilephone nvarchar(30) NULL,
    resource_email nvarchar(100) NULL,
    resource_datehired datetime NULL,
    resource_dateterminated datetime NULL,
    resource_username nvarchar(50) NULL,
    resource_socialsecurity nvarchar(20) NULL,
    resource_notes nvarchar(max) NULL,
    resource_inactive bit NOT NULL DEFAULT 0,
    resource_created_tm datetime NULL DEFAULT (getdate()),
    resource_modified_tm datetime NULL DEFAULT (getdate()),
    resource_custom1 nvarchar(255) NULL,
    resource_custom2 nvarchar(255) NULL,
    resource_custom3 nvarchar(255) NULL
)
GO

CREATE TABLE client (
    client_id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    client_name nvarchar(150) NULL,
    client_firstname nvarchar(50) NULL,
    client_lastname nvarchar(50) NULL,
    client_companyname nvarchar(100) NULL,
    client_address nvarchar(100) NULL,
    client_apt nvarchar(20) NULL,
    client_city nvarchar(50) NULL,
    client_state nvarchar(50) NULL,
    client_zip nvarchar(20) NULL,
    client_location nvarchar(100) NULL,
    client_homephone nvarchar(30) NULL,
    client_workphone nvarchar(30) NULL,
    client_mobilephone nvarchar(30) NULL,
    client_mainphone nvarchar(30) NULL,
    client_otherphone nvarchar(30) NULL,
    client_fax nvarchar(30) NULL,
    client_emailaddress nvarchar(100) NULL,
    client_preferredphonename nvarchar(30) NULL,
    client_mailinglist bit NULL,
    client_inactive bit NOT NULL DEFAULT 0,
    client_created_tm datetime NULL DEFAULT (getdate()),
    client_modified_tm datetime NULL DEFAULT (getdate()),
    client_custom1 nvarchar(255) NULL,
    client_custom2 nvarchar(255) NULL,
    client_custom3 nvarchar(255) NULL,
    client_birthdate datetime NULL
)
GO

CREATE TABLE label (
    label_id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    label_displayname nvarchar(50) NULL,
    label_color int NULL,
    label_created_tm datetime NULL DEFAULT (getdate()),
    label_modified_tm datetime NULL DEFAULT (getdate())
)
GO

CREATE TABLE status (
    status_id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    status_displayname nvarchar(50) NULL,
    status_color int NULL,
    status_created_tm datetime NULL DEFAULT (getdate()),
    status_modified_tm datetime NULL DEFAULT (getdate())
)
GO

CREATE TABLE appointment (
    appointment_id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    appointment_guid uniqueidentifier NULL,
    appointment_type int NULL,
    appointment_starttime datetime NULL,
    appointment_endtime datetime NULL,
    appointment_allday bit NULL,
    appointment_subject nvarchar(255) NULL,
    appointment_description nvarchar(max) NULL,
    appointment_location nvarchar(255) NULL,
    appointment_label_id int NULL,
    appointment_status_id int NULL,
    appointment_resource_id int NULL,
    appointment_client_id int NULL,
    appointment_recurrenceinfo nvarchar(max) NULL,
    appointment_reminderinfo nvarchar(max) NULL,
    appointment_recurrence_id uniqueidentifier NULL,
    appointment_rangestart datetime NULL,
    appointment_rangeend datetime NULL,
    appointment_outlook_id nvarchar(255) NULL,
    appointment_created_tm datetime NULL DEFAULT (getdate()),
    appointment_modified_tm datetime NULL DEFAULT (getdate())
)
GO

CREATE TABLE dragdropappointments (
    drag_appointment_id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    drag_appointment_name nvarchar(100) NULL,
    drag_appointment_subject nvarchar(255) NULL,
    drag_appointment_description nvarchar(max) NULL,
    drag_appointment_duration float NULL DEFAULT 60,
    drag_appointment_label_id int NULL DEFAULT 0,
    drag_appointment_status_id int NULL DEFAULT 0,
    drag_appointment_created_tm datetime NULL DEFAULT (getdate()),
    drag_appointment_modified_tm datetime NULL DEFAULT (getdate())
)
GO

CREATE TABLE [group] (
    group_group_id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    group_name nvarchar(50) NULL,
    group_description nvarchar(255) NULL,
    group_builtin bit NOT NULL DEFAULT 0
)
GO

CREATE TABLE [user] (
    user_user_id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    user_username nvarchar(50) NULL,
    user_password nvarchar(50) NULL,
    user_group_id int NULL DEFAULT 1000,
    user_resource_id int NULL,
    user_timezone nvarchar(100) NULL,
    user_inactive bit NOT NULL DEFAULT 0
)
GO

CREATE TABLE resourcepermission (
    resourcepermission_id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    resourcepermission_group_id int NOT NULL,
    resourcepermission_resource_id int NOT NULL,
    resourcepermission_allowview bit NULL,
    resourcepermission_allowedit bit NULL,
    resourcepermission_allowdelete bit NULL,
    resourcepermission_allowcreate bit NULL,
    resourcepermission_allowconflicts bit NULL,
    resourcepermission_allowdrag bit NULL,
    resourcepermission_allowdragbetweenresources bit NULL,
    resourcepermission_allowresize bit NULL,
    resourcepermission_allowcopy bit NULL,
    resourcepermission_allowinplaceditor bit NULL
)
GO

CREATE UNIQUE INDEX IX_resourcepermission ON resourcepermission (resourcepermission_group_id, resourcepermission_resource_id)
GO

CREATE TABLE systempermission (
    systempermission_group_id int NOT NULL PRIMARY KEY,
    systempermission_viewclients bit NULL,
    systempermission_createclients bit NULL,
    systempermission_editclients bit NULL,
    systempermission_deleteclients bit NULL
)
GO

-- One row per deleted record: the table it was deleted from and when.
CREATE TABLE deletedrecord (
    deletedrecord_id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    deletedrecord_table nvarchar(50) NOT NULL,
    deletedrecord_tm datetime NOT NULL DEFAULT (getdate())
)
GO

-- DBAppSettings' key/value store.
CREATE TABLE AppSettings (
    SettingKey nvarchar(255) NOT NULL PRIMARY KEY,
    SettingValue nvarchar(max) NULL
)
GO

-- Appointments per resource and start time (the distribution chart totals them over a date range).
CREATE VIEW AppointmentsByResourceCounts AS
SELECT resource.resource_id, resource.resource_name, resource.resource_firstname, resource.resource_lastname,
       appointment.appointment_starttime, COUNT(appointment.appointment_id) AS cntAppointments
FROM appointment INNER JOIN resource ON appointment.appointment_resource_id = resource.resource_id
GROUP BY resource.resource_id, resource.resource_name, resource.resource_firstname, resource.resource_lastname, appointment.appointment_starttime
GO

-- Result set 1: the time to pass next time. Then one row per table: records changed (or deleted)
-- since @CheckSinceDateTime.
CREATE PROCEDURE sp_CheckUpdates @CheckSinceDateTime datetime AS
SELECT getdate() AS LastDateTimeChecked
SELECT 'resource' AS TableName, COUNT(*) AS CountRecords FROM resource WHERE resource_modified_tm >= @CheckSinceDateTime
UNION ALL SELECT 'client', COUNT(*) FROM client WHERE client_modified_tm >= @CheckSinceDateTime
UNION ALL SELECT 'dragdropappointments', COUNT(*) FROM dragdropappointments WHERE drag_appointment_modified_tm >= @CheckSinceDateTime
UNION ALL SELECT 'status', COUNT(*) FROM status WHERE status_modified_tm >= @CheckSinceDateTime
UNION ALL SELECT 'label', COUNT(*) FROM label WHERE label_modified_tm >= @CheckSinceDateTime
UNION ALL SELECT 'appointment', COUNT(*) FROM appointment WHERE appointment_modified_tm >= @CheckSinceDateTime
UNION ALL SELECT 'resource_delete', COUNT(*) FROM deletedrecord WHERE deletedrecord_table = 'resource' AND deletedrecord_tm >= @CheckSinceDateTime
UNION ALL SELECT 'client_delete', COUNT(*) FROM deletedrecord WHERE deletedrecord_table = 'client' AND deletedrecord_tm >= @CheckSinceDateTime
UNION ALL SELECT 'dragdropappointments_delete', COUNT(*) FROM deletedrecord WHERE deletedrecord_table = 'dragdropappointments' AND deletedrecord_tm >= @CheckSinceDateTime
UNION ALL SELECT 'status_delete', COUNT(*) FROM deletedrecord WHERE deletedrecord_table = 'status' AND deletedrecord_tm >= @CheckSinceDateTime
UNION ALL SELECT 'label_delete', COUNT(*) FROM deletedrecord WHERE deletedrecord_table = 'label' AND deletedrecord_tm >= @CheckSinceDateTime
UNION ALL SELECT 'appointment_delete', COUNT(*) FROM deletedrecord WHERE deletedrecord_table = 'appointment' AND deletedrecord_tm >= @CheckSinceDateTime
GO

-- Labels and statuses: the scheduler uses an appointment's label/status id as the index into
-- the lists built from these tables in id order, so they are numbered from 0.
SET IDENTITY_INSERT label ON
INSERT INTO label (label_id, label_displayname, label_color) VALUES (0, '(None)', -1)
INSERT INTO label (label_id, label_displayname, label_color) VALUES (1, 'Confirmed', -16711936)
INSERT INTO label (label_id, label_displayname, label_color) VALUES (2, 'Left Message', -4128832)
INSERT INTO label (label_id, label_displayname, label_color) VALUES (3, 'Cancelled', -32640)
INSERT INTO label (label_id, label_displayname, label_color) VALUES (4, 'Rescheduled', -2039584)
INSERT INTO label (label_id, label_displayname, label_color) VALUES (5, 'Waiting Room', -256)
INSERT INTO label (label_id, label_displayname, label_color) VALUES (6, 'Done', -7876870)
INSERT INTO label (label_id, label_displayname, label_color) VALUES (7, 'Could Not Reach', -32768)
INSERT INTO label (label_id, label_displayname, label_color) VALUES (8, 'Needs Preparation', -5247250)
INSERT INTO label (label_id, label_displayname, label_color) VALUES (9, 'Must Attend', -733549)
SET IDENTITY_INSERT label OFF
SET IDENTITY_INSERT status ON
INSERT INTO status (status_id, status_displayname, status_color) VALUES (0, 'Available', -16711936)
INSERT INTO status (status_id, status_displayname, status_color) VALUES (1, 'Tentative', -256)
INSERT INTO status (status_id, status_displayname, status_color) VALUES (2, 'Busy', -23296)
INSERT INTO status (status_id, status_displayname, status_color) VALUES (3, 'Not Available', -65536)
SET IDENTITY_INSERT status OFF
GO

-- Built-in groups (frmMain.InitializeBuiltInGroups). Resource id 0 stands for every resource.
SET IDENTITY_INSERT [group] ON
INSERT INTO [group] (group_group_id, group_name, group_description, group_builtin) VALUES (1000, 'Administrators', 'Full access to every calendar and client.', 1)
INSERT INTO [group] (group_group_id, group_name, group_description, group_builtin) VALUES (1001, 'Guests', 'View calendars and clients only.', 1)
INSERT INTO [group] (group_group_id, group_name, group_description, group_builtin) VALUES (1002, 'Supervisors', 'Create and edit appointments and clients; no deleting.', 1)
INSERT INTO [group] (group_group_id, group_name, group_description, group_builtin) VALUES (1003, 'Schedulers', 'Edit and move appointments; edit clients.', 1)
INSERT INTO [group] (group_group_id, group_name, group_description, group_builtin) VALUES (1004, 'Information Consumers', 'Create appointments and clients.', 1)
INSERT INTO [group] (group_group_id, group_name, group_description, group_builtin) VALUES (1005, 'Upgrade Administrators', 'Delete appointments and clients.', 1)
INSERT INTO [group] (group_group_id, group_name, group_description, group_builtin) VALUES (1006, 'Information Producers', 'Create clients only.', 1)
SET IDENTITY_INSERT [group] OFF
GO

INSERT INTO resourcepermission (resourcepermission_group_id, resourcepermission_resource_id, resourcepermission_allowview, resourcepermission_allowedit, resourcepermission_allowdelete, resourcepermission_allowcreate, resourcepermission_allowconflicts, resourcepermission_allowdrag, resourcepermission_allowdragbetweenresources, resourcepermission_allowresize, resourcepermission_allowcopy, resourcepermission_allowinplaceditor) VALUES (1000, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1)
INSERT INTO resourcepermission (resourcepermission_group_id, resourcepermission_resource_id, resourcepermission_allowview, resourcepermission_allowedit, resourcepermission_allowdelete, resourcepermission_allowcreate, resourcepermission_allowconflicts, resourcepermission_allowdrag, resourcepermission_allowdragbetweenresources, resourcepermission_allowresize, resourcepermission_allowcopy, resourcepermission_allowinplaceditor) VALUES (1001, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0)
INSERT INTO resourcepermission (resourcepermission_group_id, resourcepermission_resource_id, resourcepermission_allowview, resourcepermission_allowedit, resourcepermission_allowdelete, resourcepermission_allowcreate, resourcepermission_allowconflicts, resourcepermission_allowdrag, resourcepermission_allowdragbetweenresources, resourcepermission_allowresize, resourcepermission_allowcopy, resourcepermission_allowinplaceditor) VALUES (1002, 0, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1)
INSERT INTO resourcepermission (resourcepermission_group_id, resourcepermission_resource_id, resourcepermission_allowview, resourcepermission_allowedit, resourcepermission_allowdelete, resourcepermission_allowcreate, resourcepermission_allowconflicts, resourcepermission_allowdrag, resourcepermission_allowdragbetweenresources, resourcepermission_allowresize, resourcepermission_allowcopy, resourcepermission_allowinplaceditor) VALUES (1003, 0, 1, 1, 0, 0, 1, 1, 1, 1, 1, 1)
INSERT INTO resourcepermission (resourcepermission_group_id, resourcepermission_resource_id, resourcepermission_allowview, resourcepermission_allowedit, resourcepermission_allowdelete, resourcepermission_allowcreate, resourcepermission_allowconflicts, resourcepermission_allowdrag, resourcepermission_allowdragbetweenresources, resourcepermission_allowresize, resourcepermission_allowcopy, resourcepermission_allowinplaceditor) VALUES (1004, 0, 1, 0, 0, 1, 1, 0, 0, 0, 0, 0)
INSERT INTO resourcepermission (resourcepermission_group_id, resourcepermission_resource_id, resourcepermission_allowview, resourcepermission_allowedit, resourcepermission_allowdelete, resourcepermission_allowcreate, resourcepermission_allowconflicts, resourcepermission_allowdrag, resourcepermission_allowdragbetweenresources, resourcepermission_allowresize, resourcepermission_allowcopy, resourcepermission_allowinplaceditor) VALUES (1005, 0, 1, 0, 1, 0, 0, 0, 0, 0, 0, 0)
INSERT INTO resourcepermission (resourcepermission_group_id, resourcepermission_resource_id, resourcepermission_allowview, resourcepermission_allowedit, resourcepermission_allowdelete, resourcepermission_allowcreate, resourcepermission_allowconflicts, resourcepermission_allowdrag, resourcepermission_allowdragbetweenresources, resourcepermission_allowresize, resourcepermission_allowcopy, resourcepermission_allowinplaceditor) VALUES (1006, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0)
INSERT INTO systempermission (systempermission_group_id, systempermission_viewclients, systempermission_createclients, systempermission_editclients, systempermission_deleteclients) VALUES (1000, 1, 1, 1, 1)
INSERT INTO systempermission (systempermission_group_id, systempermission_viewclients, systempermission_createclients, systempermission_editclients, systempermission_deleteclients) VALUES (1001, 1, 0, 0, 0)
INSERT INTO systempermission (systempermission_group_id, systempermission_viewclients, systempermission_createclients, systempermission_editclients, systempermission_deleteclients) VALUES (1002, 1, 1, 1, 0)
INSERT INTO systempermission (systempermission_group_id, systempermission_viewclients, systempermission_createclients, systempermission_editclients, systempermission_deleteclients) VALUES (1003, 1, 0, 1, 0)
INSERT INTO systempermission (systempermission_group_id, systempermission_viewclients, systempermission_createclients, systempermission_editclients, systempermission_deleteclients) VALUES (1004, 1, 1, 0, 0)
INSERT INTO systempermission (systempermission_group_id, systempermission_viewclients, systempermission_createclients, systempermission_editclients, systempermission_deleteclients) VALUES (1005, 1, 0, 0, 1)
INSERT INTO systempermission (systempermission_group_id, systempermission_viewclients, systempermission_createclients, systempermission_editclients, systempermission_deleteclients) VALUES (1006, 0, 1, 0, 0)
GO

INSERT INTO AppSettings (SettingKey, SettingValue) VALUES ('DB.VERSION', '16.1')
GO
