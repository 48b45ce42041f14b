-- Stand-in for Microsoft SQL Server and the turnero database: a small set of sample rows.
insert into empresas values ('CRECE', 'CRE'), ('AVANZA', 'AVZ');
insert into regiones values ('R1', 'Norte'), ('R2', 'Sur');
insert into sucursales values ('S01', 'CRE-CENTRO', 'CRECE', 'VO-01', true), ('S02', 'CRE-NORTE', 'CRECE', 'VO-02', true),
    ('S03', 'AVZ-SUR', 'AVANZA', 'VO-03', false);
insert into modulos values ('S01', 'C1', 'Caja 1'), ('S01', 'C2', ''), ('S02', 'C1', 'Caja Norte');
insert into estados values (1, 'Jalisco'), (2, 'Nuevo León');
insert into municipios values (1, 1, 'Guadalajara'), (1, 2, 'Zapopan'), (2, 1, 'Monterrey'), (2, 2, 'Apodaca');
insert into asentamientos values (1, 1, 1, 'Centro', 44100), (2, 1, 1, 'Americana', 44160), (3, 1, 2, 'Chapalita', 45040),
    (4, 2, 1, 'Obispado', 64060), (5, 2, 2, 'Centro', 66600);
insert into coordinadores values ('CO1', 'CRECE', 'S01', 'Ana López', 'ACTIVO'), ('CO2', 'CRECE', 'S02', 'Benito Ruiz', 'ACTIVO'),
    ('CO3', 'CRECE', 'S01', 'Carla Díaz', 'BAJA'), ('CO4', 'AVANZA', 'S03', 'Diego Mora', 'ACTIVO');
insert into usuarios values
    ('caja1', 'CRECE', 'secreta1', 'Caja Uno', 'CAJERO', '', 'S01', 'C1', 'María Pérez', 'P01', 'ACTIVO'),
    ('coord1', 'CRECE', 'secreta2', 'Coordinador Uno', 'COORDINADOR', '', 'S01', 'CO1', 'Ana López', 'P02', 'ACTIVO');
insert into distribuidores values (1001, 'CRECE', 'Rosa Gómez', 'ACTIVO', 'ORO', 'CO1', 20000, 5000),
    (1002, 'CRECE', 'Luis Martín', 'ACTIVO', 'PLATA', 'CO2', 10000, 0),
    (1003, 'CRECE', 'Juana Ríos', 'BLOQUEADO', 'BRONCE', 'CO1', 5000, 4800);
insert into vales values ('V100', 'A', 1001, 'DISPONIBLE'), ('V101', 'B', 1002, 'DISPONIBLE'), ('V200', 'A', 1003, 'CANCELADO');
insert into plazos values (500, 2999.99, 6), (500, 2999.99, 8), (3000, 10000, 10), (3000, 10000, 12);
insert into cartera values
    ('CRECE', 'GDL', 'S01', 1, '1001', '2026-11-15', 5000, 0, 4500, 0, 4800, 0),
    ('CRECE', 'GDL', 'S01', 1, '1003', '2026-11-15', 4800, 1200, 4000, 800, 1000, 3),
    ('CRECE', 'MTY', 'S02', 2, '1002', '2026-11-15', 2000, 500, 2500, 0, 1500, 1),
    ('CRECE', 'GDL', 'S01', 1, '1001', '2026-10-31', 4500, 0, 4000, 0, 4500, 0),
    ('AVANZA', 'SUR', 'S03', 4, '2001', '2026-11-15', 3000, 3000, 3000, 2000, 0, 5);
