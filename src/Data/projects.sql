-- The projects store Data\projects.mdb: one row per project file Data\<project_file_name>.prj.
CREATE TABLE Project (
    project_id GUID NOT NULL PRIMARY KEY,
    project_name TEXT NOT NULL,
    project_date DATETIME,
    project_file_name TEXT NOT NULL
);
