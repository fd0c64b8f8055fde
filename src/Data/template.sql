-- Templates\template.prj: every table of a project with the default scales a new project needs.
-- Keys are GUIDs kept as text; rows made here take a random one from the column default.
CREATE TABLE Enterprise (
    enterprise_id GUID NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-4' || substr(hex(randomblob(2)), 2) || '-8' || substr(hex(randomblob(2)), 2) || '-' || hex(randomblob(6)))),
    parent_id GUID,
    enterprise_name TEXT NOT NULL
);
CREATE TABLE Process (process_id GUID NOT NULL PRIMARY KEY, process_name TEXT NOT NULL);
CREATE TABLE Equipment (equipment_id GUID NOT NULL PRIMARY KEY, equipment_name TEXT NOT NULL);
CREATE TABLE Risk_Source (
    risk_source_id GUID NOT NULL PRIMARY KEY,
    risk_source_type INTEGER NOT NULL DEFAULT 0,
    enterprise_id GUID,
    source_name TEXT,
    process_id GUID,
    equipment_id GUID
);
CREATE TABLE Danger (danger_id GUID NOT NULL PRIMARY KEY, danger_type INTEGER NOT NULL DEFAULT 0, danger_name TEXT NOT NULL);
CREATE TABLE Danger_Source (danger_source_id GUID NOT NULL PRIMARY KEY, danger_source_name TEXT NOT NULL);
CREATE TABLE Arrangement (arrangement_id GUID NOT NULL PRIMARY KEY, arrangement_type INTEGER NOT NULL DEFAULT 0, arrangement_name TEXT NOT NULL);
CREATE TABLE Frequency (
    frequency_id GUID NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-4' || substr(hex(randomblob(2)), 2) || '-8' || substr(hex(randomblob(2)), 2) || '-' || hex(randomblob(6)))),
    name TEXT NOT NULL,
    description TEXT,
    weight INTEGER NOT NULL DEFAULT 0,
    [order] INTEGER NOT NULL DEFAULT 0
);
CREATE TABLE group_damage (
    group_damage_id GUID NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-4' || substr(hex(randomblob(2)), 2) || '-8' || substr(hex(randomblob(2)), 2) || '-' || hex(randomblob(6)))),
    group_damage_type INTEGER NOT NULL DEFAULT 0,
    enable BIT NOT NULL DEFAULT 1,
    name TEXT NOT NULL,
    code TEXT,
    weight INTEGER NOT NULL DEFAULT 0,
    [order] INTEGER NOT NULL DEFAULT 0,
    column_name TEXT NOT NULL
);
CREATE TABLE Damage (
    damage_id GUID NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-4' || substr(hex(randomblob(2)), 2) || '-8' || substr(hex(randomblob(2)), 2) || '-' || hex(randomblob(6)))),
    group_damage_id GUID NOT NULL,
    description TEXT NOT NULL,
    weight INTEGER NOT NULL DEFAULT 0,
    [order] INTEGER NOT NULL DEFAULT 0
);
CREATE TABLE Damage_Frequency (
    frequency_id GUID NOT NULL,
    damage_id GUID NOT NULL,
    risk_level INTEGER NOT NULL DEFAULT 1,
    PRIMARY KEY (frequency_id, damage_id)
);
CREATE TABLE Risk (
    risk_id GUID NOT NULL PRIMARY KEY,
    risk_source_id GUID NOT NULL,
    danger_id GUID,
    frequency_id GUID,
    new_frequency_id GUID,
    damage_1_id GUID, damage_2_id GUID, damage_3_id GUID, damage_4_id GUID, damage_5_id GUID,
    damage_6_id GUID, damage_7_id GUID, damage_8_id GUID, damage_9_id GUID, damage_10_id GUID,
    new_damage_1_id GUID, new_damage_2_id GUID, new_damage_3_id GUID, new_damage_4_id GUID, new_damage_5_id GUID,
    new_damage_6_id GUID, new_damage_7_id GUID, new_damage_8_id GUID, new_damage_9_id GUID, new_damage_10_id GUID
);
CREATE TABLE Coming_Influence (
    coming_influence_id GUID NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-4' || substr(hex(randomblob(2)), 2) || '-8' || substr(hex(randomblob(2)), 2) || '-' || hex(randomblob(6)))),
    coming_influence_name TEXT NOT NULL
);
CREATE TABLE Activity (
    activity_id GUID NOT NULL PRIMARY KEY,
    activity_name TEXT NOT NULL,
    date_bgn DATETIME,
    date_end DATETIME,
    price DECIMAL,
    coming_influence_id GUID
);
CREATE TABLE Level_Influence (
    level_influence_id GUID NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-4' || substr(hex(randomblob(2)), 2) || '-8' || substr(hex(randomblob(2)), 2) || '-' || hex(randomblob(6)))),
    name TEXT NOT NULL,
    weight INTEGER NOT NULL DEFAULT 0,
    [order] INTEGER NOT NULL DEFAULT 0
);
CREATE TABLE Risk_2_Activity (
    risk_id GUID NOT NULL,
    activity_id GUID NOT NULL,
    level_influence_id GUID,
    PRIMARY KEY (risk_id, activity_id)
);

INSERT INTO Enterprise (enterprise_name) VALUES ('Предприятие');

INSERT INTO Frequency (name, description, weight, [order]) VALUES
    ('Практически невозможно', 'реже одного раза в 100 лет', 1, 1),
    ('Маловероятно', 'один раз в 10-100 лет', 2, 2),
    ('Возможно', 'один раз в 1-10 лет', 3, 3),
    ('Вероятно', 'несколько раз в год', 4, 4),
    ('Почти наверняка', 'ежемесячно и чаще', 5, 5);

INSERT INTO group_damage (group_damage_type, enable, name, code, weight, [order], column_name) VALUES
    (0, 1, 'Ущерб жизни и здоровью людей', 'З', 1, 1, 'risk_level_1'),
    (0, 1, 'Ущерб окружающей среде', 'Э', 1, 2, 'risk_level_2'),
    (0, 1, 'Материальный ущерб', 'М', 1, 3, 'risk_level_3'),
    (0, 1, 'Ущерб деловой репутации', 'Р', 1, 4, 'risk_level_4'),
    (0, 0, 'Прочий ущерб', 'П', 1, 5, 'risk_level_5'),
    (1, 1, 'Ущерб здоровью работника', 'З', 1, 1, 'risk_level_6'),
    (1, 1, 'Потеря трудоспособности', 'Т', 1, 2, 'risk_level_7');

-- Four degrees of damage in every group.
INSERT INTO Damage (group_damage_id, description, weight, [order])
    SELECT g.group_damage_id, l.description, l.weight, l.weight
    FROM group_damage g,
         (SELECT 'Незначительный' AS description, 1 AS weight UNION ALL SELECT 'Умеренный', 2
          UNION ALL SELECT 'Значительный', 3 UNION ALL SELECT 'Катастрофический', 4) l;

-- The risk matrix: green, yellow or red by the sum of the frequency and damage weights.
INSERT INTO Damage_Frequency (frequency_id, damage_id, risk_level)
    SELECT f.frequency_id, d.damage_id,
           CASE WHEN f.weight + d.weight <= 4 THEN 1 WHEN f.weight + d.weight <= 6 THEN 2 ELSE 3 END
    FROM Frequency f, Damage d;

INSERT INTO Level_Influence (name, weight, [order]) VALUES
    ('Слабое', 1, 1), ('Среднее', 2, 2), ('Сильное', 3, 3);

INSERT INTO Coming_Influence (coming_influence_name) VALUES
    ('Снижение частоты'), ('Снижение ущерба'), ('Снижение частоты и ущерба');
