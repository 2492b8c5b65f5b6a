-- A little data for the stand-in database: a warehouse (klient 1, cnasz 78), a customer, units,
-- two products (one without a stock record), an operator, a price list, payment documents,
-- document kinds of both types with netto and brutto, and a configuration key.

INSERT INTO klient (spelnanazwa, snazwaskrocona, smiasto, cnasz) VALUES ('Magazyn główny', 'MAGAZYN', 'Kraków', 78);
INSERT INTO klient (spelnanazwa, snazwaskrocona, semail, skodpocztowy, smiasto, sulica, snrdomu, snip, spanstwo, simie, snazwisko, stelefon)
    VALUES ('Hurtownia Nowak Sp. z o.o.', 'Hurtownia Nowak', 'biuro@nowak.example', '30-001', 'Kraków', 'Długa', '5', '1234563218', 'PL', 'Anna', 'Nowak', '123456789');

INSERT INTO jednmiar (snazwa, latrybut) VALUES ('szt', 1), ('kg', 1);

INSERT INTO tow (skodtowaru, snazwatowaru, ljmzakup, ljmsprzedaz, ljmmagazyn, lpodatek, cgrodzaj, nstan, scenasp)
    VALUES ('KUB-01', 'Kubek biały', 'szt', 'szt', 'szt', 1, 84, 12.5, '9.99'),
           ('HER-01', 'Herbata czarna', 'kg', 'kg', 'kg', 2, 84, NULL, '45.00');

INSERT INTO uzytkow (snazwa) VALUES ('Administrator');

INSERT INTO gcs (snazwagrupy, _sect) VALUES ('Detal', '1'), ('Hurt', '1'), ('Inny magazyn', '2');

INSERT INTO spospl (snazwa) VALUES ('Gotówka'), ('Przelew');

INSERT INTO __fainfo (rodzaj, nazwa, typ, netto) VALUES
    (1, 'Proforma netto', 'P', true),
    (2, 'Proforma brutto', 'P', false),
    (3, 'Zamówienie netto', 'A', true),
    (4, 'Zamówienie brutto', 'A', false),
    (5, 'Paragon', 'R', false),
    (6, 'Zamówienie wewnętrzne', 'A', NULL);

INSERT INTO fa (crodzaj, _sect) VALUES (1, '1'), (2, '1'), (3, '1'), (4, '1'), (5, '1'), (6, '1'), (3, '2');

INSERT INTO __config (cfg_set, cfg_key, cfg_val) VALUES (1, 'konektor.magazyn', '1');
