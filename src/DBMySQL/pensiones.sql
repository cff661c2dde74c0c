-- The monthly-pass server's schema, as the queries in MethodPensionesServidor use it.
CREATE DATABASE IF NOT EXISTS pensiones;
USE pensiones;
CREATE TABLE IF NOT EXISTS b9310_pensiones (
    idPension INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    pension VARCHAR(100) NOT NULL,
    estado VARCHAR(20) NOT NULL DEFAULT ''
);
