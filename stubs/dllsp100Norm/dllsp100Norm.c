/*
 * Stand-in for the maker's native normalisation library dllsp100Norm.dll used by LorbeRex
 * (DataClass.dllsp100NormCheck, DataClass.dllNormGetVersionKey).
 *
 * The real library converts a value shown in the editor into the device's internal integer
 * representation for the normalisation function i_fkt and returns the allowed range of that
 * function. This stand-in keeps the value in the unit shown (rounded to an integer, as the
 * device stores integers) and gives each function a fixed range from the table below, so that
 * editing, range display and saving work. The peripheral structure io_pTyp is not changed.
 *
 * Build: gcc -shared -fPIC -o libdllsp100Norm.so dllsp100Norm.c -lm
 */
#include <math.h>
#include <string.h>

typedef struct
{
    double min;
    double max;
    double def;
} Range_typ;

/* range per normalisation function (index = i_fkt), within the type of the fields using it (AccMax
   and MaxSpeed are shorts); functions beyond the table use the last row */
static const Range_typ ranges[] =
{
    { 0.0,        0.0,       0.0 },   /* 0: no normalisation */
    { 0.0,    32767.0,       0.0 },   /* 1: speed */
    { 0.0,  2000000.0,       0.0 },   /* 2: position / distance */
    { 0.0,    65535.0,       0.0 },   /* 3: time */
    { 0.0,    32767.0,       0.0 },   /* 4: acceleration */
    { 0.0,      100.0,       0.0 },   /* 5: percent */
    { 0.0,  2147483647.0,    0.0 },   /* 6: unrestricted */
};

#define NRANGES ((int)(sizeof(ranges) / sizeof(ranges[0])))

/*
 * i_fkt: normalisation function; io_pTyp: peripheral configuration of the axis module;
 * i_val: value in the unit shown; o_rangeTyp: range of the function; o_normVal: internal value;
 * i_Zykluszeit: cycle time in s; i_actAxis: axis within the module; i_actAcc: channel selector.
 * Returns 1 when i_val lies inside the range, 0 when outside, -1 for a bad function number.
 */
int dllsp100NormCheck(int i_fkt, unsigned char *io_pTyp, double i_val, Range_typ *o_rangeTyp,
                      int *o_normVal, double i_Zykluszeit, int i_actAxis, short i_actAcc)
{
    const Range_typ *r;
    double v;

    (void)io_pTyp; (void)i_Zykluszeit; (void)i_actAxis; (void)i_actAcc;

    if (i_fkt < 0)
        return -1;
    r = &ranges[i_fkt < NRANGES ? i_fkt : NRANGES - 1];
    if (o_rangeTyp)
        *o_rangeTyp = *r;

    v = floor(i_val + 0.5);
    if (v > 2147483647.0) v = 2147483647.0;
    if (v < -2147483648.0) v = -2147483648.0;
    if (o_normVal)
        *o_normVal = (int)v;

    if (r->min == r->max)
        return 1;
    return (i_val >= r->min && i_val <= r->max) ? 1 : 0;
}

/* Writes the version key as text; returns its length, or 0 if the buffer is too small. */
int dllNormGetVersionKey(char *charBuff, int sizeOfBuffer)
{
    static const char key[] = "1_0_0 (stand-in)";
    if (charBuff == 0 || sizeOfBuffer < (int)sizeof(key))
        return 0;
    memcpy(charBuff, key, sizeof(key));
    return (int)sizeof(key) - 1;
}
