-- The library database's tables, with every column that CLeitoraDb and CModificadoraDb read or
-- write. Keys are stored as text, as the code writes them. BDMENUS.MENU_KEY_LANG is left out: the
-- import adds it to a library that lacks it.
CREATE TABLE BDDIC (DIC_KEY text(10), DIC_PROMPT text(40), DIC_WIDTH text(10), DIC_FLAG text(2), DIC_FIELD text(40));
CREATE TABLE BDMENUS (MENU_KEY text(10), MENU_NIVEL text(10), MENU_DESCR text(100));
CREATE TABLE BDTAGS (TAG_KEY text(10), TAG_DESCR text(50), TAG_PREFIX text(10), TAG_POSFIX text(10), TAG_DIGITS text(5), TAG_INC text(5));
CREATE TABLE BDQC (QC_KEY text(10), QC_KEY_NOR text(10), QC_KEY_TAG text(10), QC_DWG text(30), QC_WIDTH text(10), QC_EXPLODE text(1), QC_LISTA text(1), QC_CONSIST text(1), QC_DWG_2D text(30), QC_DWG_3D text(30), QC_ROTA_AT text(1), QC_EQUIPO text(1), QC_DWG_UN text(30));
CREATE TABLE BDUSER (USER_KEY text(10));
CREATE TABLE BDCTOS (CT_KEY text(10), CT_KEY_A text(10), CT_KEY_B text(10), CT_LIGACAO text(50));
CREATE TABLE BDVINCL (VL_KEY_A text(10), VL_KEY_B text(10), VL_QTDE text(10), VL_USAR_REP text(1));
CREATE TABLE BDNORMAS (NORM_KEY text(10), NORM_DESCR text(50));
CREATE TABLE BDLANGUAGE (LANG_KEY text(10), LANG_DESCR text(50), LANG_USE text(2));
