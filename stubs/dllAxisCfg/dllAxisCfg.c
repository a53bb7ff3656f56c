/*
 * Stand-in for the maker's native encoder table library dllAxisCfg.dll used by LorbeRex
 * (Device.GetEncCombinationTable, DataClass.dllAxisCfgGetVersionKey).
 *
 * The real library exports C++ functions under their decorated names, which the DllImports
 * name as entry points:
 *   ?GetEncCombinationTable@@YAHAAUIF_ENC_COMB_TABLE@@@Z
 *   ?dllAxisCfgGetVersionKey@@YAHPADH@Z
 * The ELF linker reads "@@" in a symbol name as a symbol version, so these names cannot be
 * exported from a .so. The stand-in exports the plain names below, and the dllmap in
 * LorbeRex's app.config maps the decorated entry points onto them.
 *
 * GetEncCombinationTable fills the table of allowed encoder combinations of an axis: for each
 * axis configuration id the encoder types on input A and B, their descriptions and input numbers.
 * The combinations below are a plain set covering each encoder type of Config.IF_ENCTYP.
 *
 * Build: gcc -shared -fPIC -o libdllAxisCfg.so dllAxisCfg.c
 */
#include <string.h>

#define NUMBER_ENC_COMBINATIONS 34

/* Config.IF_ENCTYP */
enum IF_ENCTYP
{
    eNC = 0, eIncr, eSinCos, eSSI, ePs1Cnt, ePs2Cnt90, eHtlIncr, eIncrQuad, eResolver,
    eIncr_EX, eHtl_EX, eResolv_EX, eSinCos_EX, eSSI_EX, ePs1CntEs
};

/* Config.IF_ENC_COMB_RECORD (sequential layout, natural alignment) */
typedef struct
{
    int m_AxisCfgID;
    int m_EncA;
    int m_EncB;
    const char *m_pDescriptionA;
    const char *m_pDescriptionB;
    int m_DescrLength;
    int m_InpNbrAx1[2];
    int m_InpNbrAx2[2];
    int m_Free1;
    int m_Free2;
    int m_Free3;
    int m_Free4;
    int m_Free5;
} IF_ENC_COMB_RECORD;

/* Config.IF_ENC_COMB_TABLE */
typedef struct
{
    int m_NbrOfCombinations;
    IF_ENC_COMB_RECORD m_CombRecords[NUMBER_ENC_COMBINATIONS];
} IF_ENC_COMB_TABLE;

static const struct { int id; int a; int b; const char *da; const char *db; } combinations[] =
{
    {  1, eIncr,      eNC,        "Incremental",          "not connected" },
    {  2, eIncr,      eIncr,      "Incremental",          "Incremental" },
    {  3, eSinCos,    eNC,        "SinCos",               "not connected" },
    {  4, eSinCos,    eIncr,      "SinCos",               "Incremental" },
    {  5, eSSI,       eNC,        "SSI",                  "not connected" },
    {  6, eSSI,       eIncr,      "SSI",                  "Incremental" },
    {  7, ePs1Cnt,    ePs2Cnt90,  "Proximity switch 1",   "Proximity switch 2 (90 deg)" },
    {  8, eHtlIncr,   eNC,        "HTL incremental",      "not connected" },
    {  9, eIncrQuad,  eNC,        "Incremental X",        "not connected" },
    { 10, eResolver,  eNC,        "Resolver",             "not connected" },
    { 11, eIncr_EX,   eHtl_EX,    "Incremental EX",       "HTL incremental EX" },
    { 12, eResolv_EX, eSinCos_EX, "Resolver EX",          "SinCos EX" },
    { 13, eSSI_EX,    ePs1CntEs,  "SSI EX",               "Analog proximity switch" },
};

__attribute__((visibility("default")))
int GetEncCombinationTable(IF_ENC_COMB_TABLE *table);

int GetEncCombinationTable(IF_ENC_COMB_TABLE *table)
{
    int n = (int)(sizeof(combinations) / sizeof(combinations[0]));
    int i;

    if (table == 0)
        return 0;
    memset(table, 0, sizeof(*table));
    for (i = 0; i < n && i < NUMBER_ENC_COMBINATIONS; i++)
    {
        IF_ENC_COMB_RECORD *r = &table->m_CombRecords[i];
        r->m_AxisCfgID = combinations[i].id;
        r->m_EncA = combinations[i].a;
        r->m_EncB = combinations[i].b;
        r->m_pDescriptionA = combinations[i].da;
        r->m_pDescriptionB = combinations[i].db;
        r->m_DescrLength = (int)(strlen(combinations[i].da) + strlen(combinations[i].db));
        /* encoder A on input 1 of the axis, encoder B on input 2 */
        r->m_InpNbrAx1[0] = 1;
        r->m_InpNbrAx1[1] = combinations[i].b != eNC ? 2 : 0;
        r->m_InpNbrAx2[0] = 1;
        r->m_InpNbrAx2[1] = combinations[i].b != eNC ? 2 : 0;
    }
    table->m_NbrOfCombinations = i;
    return 1;
}

__attribute__((visibility("default")))
int dllAxisCfgGetVersionKey(char *charBuff, int sizeOfBuffer);

/* Writes the version key as text; returns its length, or 0 if the buffer is too small. */
int dllAxisCfgGetVersionKey(char *charBuff, int sizeOfBuffer)
{
    static const char key[] = "1_0_0 (stand-in)";
    if (charBuff == 0 || sizeOfBuffer < (int)sizeof(key))
        return 0;
    memcpy(charBuff, key, sizeof(key));
    return (int)sizeof(key) - 1;
}
