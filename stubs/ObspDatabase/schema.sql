-- Stand-in for the database of the sales/warehouse program that ObspProvider works on.
-- It holds only the tables, columns, view and functions that ObspProvider's SQL uses, with
-- the column types that the provider reads (GetInt16 = smallint, GetString = text,
-- GetDouble = double precision, GetBoolean = boolean). _id and _guid are filled here.

CREATE TABLE klient (
    _id             smallserial PRIMARY KEY,
    _guid           text NOT NULL DEFAULT gen_random_uuid()::text,
    spelnanazwa     text NOT NULL DEFAULT '',
    snazwaskrocona  text NOT NULL DEFAULT '',
    semail          text NOT NULL DEFAULT '',
    skodpocztowy    text NOT NULL DEFAULT '',
    smiasto         text NOT NULL DEFAULT '',
    sulica          text NOT NULL DEFAULT '',
    -- AddCustomer never writes the house number, so it may be NULL.
    snrdomu         text,
    snip            text NOT NULL DEFAULT '',
    spanstwo        text NOT NULL DEFAULT '',
    simie           text NOT NULL DEFAULT '',
    snazwisko       text NOT NULL DEFAULT '',
    stelefon        text NOT NULL DEFAULT '',
    latrybuty       integer NOT NULL DEFAULT 0,
    -- 78 marks a warehouse.
    cnasz           smallint NOT NULL DEFAULT 0
);

CREATE TABLE jednmiar (
    _id       smallserial PRIMARY KEY,
    snazwa    text NOT NULL,
    latrybut  integer NOT NULL DEFAULT 0
);

-- The three unit columns hold the unit's name, as AddProduct writes it.
CREATE TABLE tow (
    _id           smallserial PRIMARY KEY,
    _guid         text NOT NULL DEFAULT gen_random_uuid()::text,
    skodtowaru    text NOT NULL,
    snazwatowaru  text NOT NULL,
    ljmzakup      text NOT NULL DEFAULT '',
    ljmsprzedaz   text NOT NULL DEFAULT '',
    ljmmagazyn    text NOT NULL DEFAULT '',
    lpodatek      smallint NOT NULL DEFAULT 1,
    cgrodzaj      smallint NOT NULL DEFAULT 0,
    -- No stock record is NULL.
    nstan         double precision,
    scenasp       text NOT NULL DEFAULT '0.00'
);

CREATE VIEW __towary AS
    SELECT _id, skodtowaru AS kod_towaru, snazwatowaru AS nazwa_towaru, ljmsprzedaz AS jm_nazwa,
           lpodatek AS stawka_id, nstan AS stan, _guid, scenasp AS cena_sp
    FROM tow;

CREATE TABLE uzytkow (
    _id     smallserial PRIMARY KEY,
    snazwa  text NOT NULL
);

-- Price groups; _sect is the warehouse id as text.
CREATE TABLE gcs (
    _id          smallserial PRIMARY KEY,
    snazwagrupy  text NOT NULL,
    _sect        text NOT NULL
);

CREATE TABLE spospl (
    _id     smallserial PRIMARY KEY,
    snazwa  text NOT NULL
);

-- Document kinds: typ P (pro forma) or A (order), netto true, false or NULL.
CREATE TABLE __fainfo (
    rodzaj  smallint PRIMARY KEY,
    nazwa   text NOT NULL,
    typ     text NOT NULL,
    netto   boolean
);

CREATE TABLE fa (
    _id      smallserial PRIMARY KEY,
    crodzaj  smallint NOT NULL REFERENCES __fainfo (rodzaj),
    _sect    text NOT NULL
);

CREATE TABLE __config (
    cfg_set  smallint NOT NULL,
    cfg_key  text NOT NULL,
    cfg_val  text NOT NULL
);

-- Orders: _origguid is the caller's reference; their lines are in zm_poz.
CREATE TABLE zm_ (
    _id        smallserial PRIMARY KEY,
    _guid      text NOT NULL DEFAULT gen_random_uuid()::text,
    _origguid  text NOT NULL,
    lklient    smallint NOT NULL REFERENCES klient (_id),
    suwagi     text NOT NULL DEFAULT ''
);

CREATE TABLE zm_poz (
    _id     smallserial PRIMARY KEY,
    lzm     smallint NOT NULL REFERENCES zm_ (_id),
    ltow    smallint NOT NULL REFERENCES tow (_id),
    nilosc  numeric NOT NULL,
    ncena   numeric NOT NULL
);

-- zam_prep starts an order in this session, zam_addtow adds its lines and zam_do writes it
-- for a client under the caller's reference. Unknown products or clients raise an error.
CREATE FUNCTION zam_prep() RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    CREATE TEMP TABLE IF NOT EXISTS zam_tmp (ltow smallint, nilosc numeric, ncena numeric);
    DELETE FROM zam_tmp;
END $$;

CREATE FUNCTION zam_addtow(p_guid text, p_ilosc numeric, p_cena numeric) RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    v_tow smallint;
BEGIN
    SELECT _id INTO v_tow FROM tow WHERE _guid = p_guid;
    IF v_tow IS NULL THEN
        RAISE EXCEPTION 'unknown product %', p_guid;
    END IF;
    INSERT INTO zam_tmp VALUES (v_tow, p_ilosc, p_cena);
END $$;

CREATE FUNCTION zam_do(p_ref text, p_klient text, p_uwagi text) RETURNS smallint LANGUAGE plpgsql AS $$
DECLARE
    v_klient smallint;
    v_zm smallint;
BEGIN
    SELECT _id INTO v_klient FROM klient WHERE _guid = p_klient;
    IF v_klient IS NULL THEN
        RAISE EXCEPTION 'unknown client %', p_klient;
    END IF;
    INSERT INTO zm_ (_origguid, lklient, suwagi) VALUES (p_ref, v_klient, p_uwagi) RETURNING _id INTO v_zm;
    INSERT INTO zm_poz (lzm, ltow, nilosc, ncena) SELECT v_zm, ltow, nilosc, ncena FROM zam_tmp;
    DELETE FROM zam_tmp;
    RETURN v_zm;
END $$;
