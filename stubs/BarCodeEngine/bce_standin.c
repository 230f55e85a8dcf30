/*
 * bce_standin.c - a plain stand-in for the native barcode engine (bce50x64.dll) that
 * BarCodeEngine.Wrapper.BarCodeEngineWrapper (BarCodeEngine) calls. It is NOT a real
 * symbology encoder: its pictures are bars or cells drawn from the bytes of the text to encode,
 * sized by the record's geometry and printer resolution and turned by its rotation, and no scanner
 * reads them as the symbology named. Written only from the wrapper's code, its callers, names,
 * comments and enums. It knows no licence key: every symbology is reported as not activated,
 * whatever password is set.
 * BarCodeEngine/BarCodeEngine.csproj builds it with gcc into libbce50x64.so, and
 * BarCodeEngine.dll.config (beside this file) maps the wrapper's decorated 64-bit entry points to
 * the plain names exported here (bce_*, _ctor, _dtor).
 */
#include <stddef.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef unsigned char u8;

/* The records as the wrapper marshals them (LayoutKind.Sequential, default packing). */
typedef struct { int id, type; u8 text[14180]; int len; u8 mask[1000]; int maskLen, prompt, measure,
  checkSum, addCheckSum, res, rot, halfDot; char optName[256]; int hDots, wDots; char retCheckSum[12];
  int options; } BCP;
typedef struct { int disp, just, justOff; double height, space1, space2, bar1, bar2; char font[260];
  int fontSize, autoFont; } P2W4W;
typedef struct { BCP p; P2W4W w; double barX; } R2W;
typedef struct { BCP p; P2W4W w; int dispIS; double space3, space4, bar3, bar4; } R4W;
typedef struct { BCP p; int xDim, xDimWhite, xDelta, yDim, rows, cols, ecLevel, ecPercent, truncate, aspY, aspX; } RPDF;
typedef struct { BCP p; int spaceW, barW, asc, track, desc, pitch, size, encTable, fcc, disp, just;
  char font[260]; int fontSize; } R4S;
typedef struct { BCP p; int xDim, yDim, sizeX, sizeY, ecc, alphabet, eci, symPos, symCount, file1, file2; } RDM;
typedef struct { BCP p; double xDark, vDark, lDim, width, height; int mode; } RMX;
typedef struct { BCP p; double height, space1, bar1; int pitch; } RPN;
typedef struct { BCP p; double height, space1, bar1; } RFIM;
typedef struct { BCP p; int module, ec, ecPlus; } RAZ;
typedef struct { BCP p; double modX, modY; int host, ec, ecPlus, twoSided; u8 prim[256]; int primLen; } RAZM;
typedef struct { BCP p; int module, modell, version, ecLevel, mode, symCount, symCur, parity, eci; } RQR;
typedef struct { BCP p; int rowUnits; double unit; int mode, symCount; } R49;
typedef struct { BCP p; double modX, modY; int channel, finder; } RCC;
typedef struct { BCP p; int version; double modX, modY; } RC1;
typedef struct { BCP p; double modX, modY, ec; int ecMeasure, perRow; } RSC;
typedef struct { BCP p; P2W4W w; int segWidth, symType; u8 prim[75]; int primLen; } RRSS;
typedef struct { BCP p; double modX, modY; } RXY; /* Code 16K and DotCode A */
typedef struct { BCP p; double modX, modY; int aspX, aspY, cols, rows; } RCBF;
typedef struct { BCP p; double modX, modY; int rows, cols; } RMPDF;
typedef struct { BCP p; P2W4W w; u8 prim[75]; int primLen, euType, segWidth; } REU;
typedef struct { BCP p; double xDim, yDim; int version, ecl, func, eci; u8 fileSig, symCount, seq; } RGM;
typedef struct { char name[256], example[256], valid[512]; int id, type, csInd, csCount, special, options; } INFO;
_Static_assert(sizeof(BCP) == 15504 && sizeof(INFO) == 1048 && sizeof(REU) == 15920, "layout");

/* eBCE_ErrorCodes used here */
enum { OK, UNEXPECTED, BCD_NULL, BCI_NOT_LOADED, INDEX_OUT = 5, BUF_NULL, BUF_SMALL, BAD_SAVED,
  UNKNOWN_ID = 10, UNKNOWN_TYPE_OR_ID, BAD_CHAR, EMPTY, TOO_LONG, BAD_LENGTH = 16, NO_MEMORY = 19 };
enum { MUST, NONE, MAY }; /* eCheckSumIndicator */
enum { K_BARS, K_POST, K_FIM, K_4S, K_SQUARE, K_STACK };

/* Per eBarCodeTypes: record size, how it is drawn, and for the 2-D kinds where its module width,
   module height, columns and rows are (0: none). Units: 'd' double in the record's measure type,
   'i' int dots, 'n' int count of module widths. Bars: bits drawn per element, and 'w' (2 widths),
   '4' (4 widths) or 'm' (multiples of the narrow width). */
typedef struct { int size; char kind, bits, ux, uy; short x, y, cols, rows; } TDEF;
#define O(s, f) (short)offsetof(s, f)
static const TDEF T[22] = {
  {sizeof(R2W), K_BARS, 1, 'w'}, {sizeof(R4W), K_BARS, 2, '4'},
  {sizeof(RPDF), K_STACK, 0, 'i', 'i', O(RPDF, xDim), O(RPDF, yDim), O(RPDF, cols), O(RPDF, rows)},
  {sizeof(R4S), K_4S},
  {sizeof(RDM), K_SQUARE, 0, 'i', 'i', O(RDM, xDim), O(RDM, yDim), O(RDM, sizeX), O(RDM, sizeY)},
  {sizeof(RMX), K_SQUARE, 0, 'd', 'd', O(RMX, xDark), O(RMX, vDark)},
  {sizeof(RPN), K_POST}, {sizeof(RFIM), K_FIM},
  {sizeof(RAZ), K_SQUARE, 0, 'i', 'i', O(RAZ, module), O(RAZ, module)},
  {sizeof(RQR), K_SQUARE, 0, 'i', 'i', O(RQR, module), O(RQR, module)},
  {sizeof(R49), K_STACK, 0, 'd', 'n', O(R49, unit), O(R49, rowUnits)},
  {sizeof(RAZM), K_SQUARE, 0, 'd', 'd', O(RAZM, modX), O(RAZM, modY)},
  {sizeof(RCC), K_STACK, 0, 'd', 'd', O(RCC, modX), O(RCC, modY)},
  {sizeof(RC1), K_SQUARE, 0, 'd', 'd', O(RC1, modX), O(RC1, modY)},
  {sizeof(RSC), K_STACK, 0, 'd', 'd', O(RSC, modX), O(RSC, modY), O(RSC, perRow)},
  {sizeof(RRSS), K_BARS, 2, 'm'},
  {sizeof(RXY), K_STACK, 0, 'd', 'd', O(RXY, modX), O(RXY, modY)},
  {sizeof(RCBF), K_STACK, 0, 'd', 'd', O(RCBF, modX), O(RCBF, modY), O(RCBF, cols), O(RCBF, rows)},
  {sizeof(RXY), K_SQUARE, 0, 'd', 'd', O(RXY, modX), O(RXY, modY)},
  {sizeof(RMPDF), K_STACK, 0, 'd', 'd', O(RMPDF, modX), O(RMPDF, modY), O(RMPDF, cols), O(RMPDF, rows)},
  {sizeof(REU), K_BARS, 2, 'm'},
  {sizeof(RGM), K_SQUARE, 0, 'd', 'd', O(RGM, xDim), O(RGM, yDim)}};

/* Default geometry (millimetres, or dots for int fields, 1/100 mm for 4-state), applied in order;
   type 99 is every type that holds the 2W4W block, 98 Japan Post (4-state ID 304, sizes of its own). */
typedef struct { signed char type; char k; short off; double v; } DEF;
static const DEF D[] = {
  {99, 'd', O(R2W, w.height), 15}, {99, 'd', O(R2W, w.bar1), 0.254}, {99, 'd', O(R2W, w.space1), 0.254},
  {99, 'd', O(R2W, w.bar2), 0.635}, {99, 'd', O(R2W, w.space2), 0.635}, {99, 'i', O(R2W, w.fontSize), 10},
  {0, 'd', O(R2W, barX), 1}, {1, 'd', O(R4W, w.bar2), 0.508}, {1, 'd', O(R4W, w.space2), 0.508},
  {1, 'd', O(R4W, bar3), 0.762}, {1, 'd', O(R4W, space3), 0.762}, {1, 'd', O(R4W, bar4), 1.016},
  {1, 'd', O(R4W, space4), 1.016},
  {2, 'i', O(RPDF, xDim), 3}, {2, 'i', O(RPDF, xDimWhite), 3}, {2, 'i', O(RPDF, yDim), 9},
  {2, 'i', O(RPDF, xDelta), 3}, {2, 'i', O(RPDF, cols), 4}, {2, 'i', O(RPDF, ecLevel), 2},
  {2, 'i', O(RPDF, aspY), 1}, {2, 'i', O(RPDF, aspX), 1},
  {3, 'i', O(R4S, barW), 50}, {3, 'i', O(R4S, spaceW), 65}, {3, 'i', O(R4S, asc), 180},
  {3, 'i', O(R4S, track), 130}, {3, 'i', O(R4S, desc), 180}, {3, 'i', O(R4S, pitch), 22},
  {3, 'i', O(R4S, encTable), -1}, {3, 'i', O(R4S, fcc), -1}, {3, 'i', O(R4S, fontSize), 10},
  {3, 'i', O(R4S, size), 100},
  {98, 'i', O(R4S, barW), 60}, {98, 'i', O(R4S, spaceW), 60}, {98, 'i', O(R4S, asc), 115},
  {98, 'i', O(R4S, track), 120}, {98, 'i', O(R4S, desc), 115},
  {4, 'i', O(RDM, xDim), 3}, {4, 'i', O(RDM, yDim), 3}, {4, 'i', O(RDM, ecc), 200},
  {4, 'i', O(RDM, symPos), 1}, {4, 'i', O(RDM, symCount), 1},
  {5, 'd', O(RMX, xDark), 1}, {5, 'd', O(RMX, vDark), 1}, {5, 'd', O(RMX, width), 28.14},
  {5, 'd', O(RMX, height), 26.91}, {5, 'i', O(RMX, mode), 2},
  {6, 'd', O(RPN, height), 3.175}, {6, 'd', O(RPN, bar1), 0.508}, {6, 'i', O(RPN, pitch), 22},
  {7, 'd', O(RFIM, height), 15.875}, {7, 'd', O(RFIM, bar1), 0.79}, {7, 'd', O(RFIM, space1), 1.59},
  {8, 'i', O(RAZ, module), 4}, {8, 'i', O(RAZ, ec), 23}, {8, 'i', O(RAZ, ecPlus), 3},
  {9, 'i', O(RQR, module), 4}, {9, 'i', O(RQR, modell), 2}, {9, 'i', O(RQR, version), -1},
  {9, 'i', O(RQR, ecLevel), 1}, {9, 'i', O(RQR, mode), 3}, {9, 'i', O(RQR, symCount), 1},
  {9, 'i', O(RQR, symCur), 1},
  {10, 'i', O(R49, rowUnits), 8}, {10, 'd', O(R49, unit), 0.254}, {10, 'i', O(R49, symCount), 1},
  {11, 'd', O(RAZM, modX), 0.339}, {11, 'd', O(RAZM, modY), 0.339}, {11, 'i', O(RAZM, ec), 23},
  {11, 'i', O(RAZM, ecPlus), 3}, {12, 'd', O(RCC, modX), 0.254}, {12, 'd', O(RCC, modY), 2.54},
  {13, 'i', O(RC1, version), 14}, {13, 'd', O(RC1, modX), 0.5}, {13, 'd', O(RC1, modY), 0.5},
  {14, 'd', O(RSC, modX), 0.254}, {14, 'd', O(RSC, modY), 0.762}, {14, 'd', O(RSC, ec), 10},
  {15, 'i', O(RRSS, segWidth), 22}, {15, 'i', O(RRSS, symType), 1},
  {16, 'd', O(RXY, modX), 0.254}, {16, 'd', O(RXY, modY), 2.032},
  {17, 'd', O(RCBF, modX), 0.254}, {17, 'd', O(RCBF, modY), 2.54}, {17, 'i', O(RCBF, aspX), 1},
  {17, 'i', O(RCBF, aspY), 1}, {18, 'd', O(RXY, modX), 0.5}, {18, 'd', O(RXY, modY), 0.5},
  {19, 'd', O(RMPDF, modX), 0.254}, {19, 'd', O(RMPDF, modY), 0.508}, {19, 'i', O(RMPDF, cols), 2},
  {20, 'i', O(REU, euType), 6}, {20, 'i', O(REU, segWidth), 22},
  {21, 'd', O(RGM, xDim), 0.5}, {21, 'd', O(RGM, yDim), 0.5}};

/* The hybrid (primary) message of Aztec Mesas, RSS and EAN.UCC: where it is, its cap, its default. */
static const struct { int type; short prim, len, max; const char *text; } HY[3] = {
  {11, O(RAZM, prim), O(RAZM, primLen), 256, "ABC123"},
  {15, O(RRSS, prim), O(RRSS, primLen), 75, "0123456789012"},
  {20, O(REU, prim), O(REU, primLen), 75, "123456789012"}};

/* Alignment padding of the records (no field there; the wrapper leaves it unwritten), from..to:
   zeroed in saved strings so that equal records give equal text. 99 as in D. */
#define B sizeof(BCP)
static const struct { signed char type; short from, to; } PAD[] = {
  {99, B + O(P2W4W, justOff) + 4, B + O(P2W4W, height)}, {99, B + O(P2W4W, autoFont) + 4, B + sizeof(P2W4W)},
  {1, O(R4W, dispIS) + 4, O(R4W, space3)}, {10, O(R49, rowUnits) + 4, O(R49, unit)},
  {13, O(RC1, version) + 4, O(RC1, modX)}, {11, O(RAZM, primLen) + 4, sizeof(RAZM)},
  {5, O(RMX, mode) + 4, sizeof(RMX)}, {6, O(RPN, pitch) + 4, sizeof(RPN)}, {21, O(RGM, seq) + 1, sizeof(RGM)},
  {20, O(REU, prim) + 75, O(REU, primLen)}, {15, O(RRSS, prim) + 75, O(RRSS, primLen)}};
#undef B

/* The symbology table: ID, unique name, character class (see charset), longest text, checksum
   indicator, example text. */
typedef struct { short id; const char *name; char cls; short max; char cs; const char *ex; } ROW;
static const ROW R[] = {
  {0, "Code 39", '3', 60, MAY, "CODE 39"}, {1, "Code 39 Extended", 'P', 60, MAY, "Code 39 Ext"},
  {2, "Danish PTT", 'N', 40, MAY, "12345678"}, {3, "French", 'N', 40, MAY, "12345678"},
  {4, "Identcode", 'N', 12, MUST, "12345678901"}, {5, "Leitcode", 'N', 14, MUST, "1234567890123"},
  {6, "Interleaved 2 of 5", 'N', 60, MAY, "1234567890"}, {7, "Industrial 2 of 5", 'N', 60, MAY, "123456"},
  {8, "Matrix 2 of 5", 'N', 60, MAY, "123456"}, {9, "Plessey", 'H', 40, MUST, "12345A"},
  {10, "Codabar", 'C', 60, MAY, "A123456B"}, {11, "MSI", 'N', 40, MAY, "123456"},
  {12, "MSI 10", 'N', 40, MUST, "123456"}, {13, "MSI 10/10", 'N', 40, MUST, "123456"},
  {14, "MSI 11/10", 'N', 40, MUST, "123456"}, {15, "IATA 2 of 5", 'N', 60, MAY, "123456"},
  {16, "Datalogic 2 of 5", 'N', 60, MAY, "123456"}, {17, "Code 39 Reduced", '3', 60, MAY, "CODE 39"},
  {18, "USPS Tray", 'N', 24, NONE, "1234567890"}, {19, "USPS Sack", 'N', 8, NONE, "12345678"},
  {21, "Code 32", 'N', 9, MUST, "12345678"}, {22, "Codabar Rationalized", 'C', 60, MAY, "A123456B"},
  {23, "MSI 11", 'N', 40, MUST, "123456"}, {24, "OMR", 'B', 40, NONE, "1011001"},
  {25, "ITF-14", 'N', 14, MUST, "1234567890123"}, {26, "HIBC 39 SLS", '3', 60, MUST, "A123BJC5D6E71"},
  {27, "HIBC 39 PAS", '3', 60, MUST, "A123BJC5D6E71"}, {28, "China Post CS", 'N', 40, NONE, "1234567890"},
  {29, "China Post RL", 'U', 40, NONE, "RR123456785CN"}, {30, "China Post RWN", 'U', 40, NONE, "RR123456785CN"},
  {31, "China Post BC", 'N', 40, NONE, "1234567890"}, {32, "China Post P", 'N', 40, NONE, "1234567890"},
  {33, "China Post IN", 'N', 40, NONE, "1234567890"}, {34, "USPS Zebra", 'N', 40, NONE, "1234567890"},
  {35, "OMR OCE", 'B', 40, NONE, "1011001"}, {36, "OMR Bit", 'B', 40, NONE, "1011001"},
  {37, "Code 128 A 2W", 'u', 80, MUST, "CODE 128 A"}, {38, "GS1-128 2W", 'k', 80, MUST, "(00)123456789012345675"},
  {100, "Code 93", '3', 60, MUST, "CODE 93"}, {101, "Code 93 Extended", 'P', 60, MUST, "Code 93 Ext"},
  {102, "Code 128 A", 'u', 80, MUST, "CODE 128 A"}, {103, "Code 128 B", 'k', 80, MUST, "Code 128 B"},
  {104, "Code 128 C", 'N', 80, MUST, "12345678"}, {105, "UCC/EAN-128", 'k', 80, MUST, "(00)123456789012345675"},
  {106, "EAN-8", 'N', 8, MUST, "1234567"}, {107, "EAN-8 + 2", 'N', 10, MUST, "123456712"},
  {108, "EAN-8 + 5", 'N', 13, MUST, "123456712345"}, {109, "EAN-13", 'N', 13, MUST, "123456789012"},
  {110, "EAN-13 + 2", 'N', 15, MUST, "12345678901212"}, {111, "EAN-13 + 5", 'N', 18, MUST, "12345678901212345"},
  {112, "UPC-A", 'N', 12, MUST, "12345678901"}, {113, "UPC-A + 2", 'N', 14, MUST, "1234567890112"},
  {114, "UPC-A + 5", 'N', 17, MUST, "1234567890112345"}, {115, "UPC-E", 'N', 8, MUST, "0123456"},
  {116, "UPC-E + 2", 'N', 10, MUST, "012345612"}, {117, "UPC-E + 5", 'N', 13, MUST, "012345612345"},
  {118, "OCE", 'P', 80, NONE, "OCE 123"}, {119, "Code 128 Auto", 'k', 80, MUST, "Code 128 1234"},
  {120, "Code 128 EAN", 'k', 80, MUST, "1234567890"}, {121, "ISBN", 'N', 13, MUST, "978012345678"},
  {122, "ISSN", 'N', 13, MUST, "977123456700"}, {123, "Code 128 Swiss", 'k', 80, MUST, "CH 1234"},
  {124, "Code 11", 'E', 40, MAY, "123-45"}, {125, "UPS Standard", 'U', 40, MUST, "1Z12345E0205271688"},
  {126, "UPS 18", 'U', 18, MUST, "1Z12345E0205271688"}, {127, "UPS 11 ST", 'U', 11, MUST, "12345678901"},
  {128, "UPS 11", 'U', 11, MUST, "12345678901"}, {129, "Code 128 X", 'k', 80, MUST, "Code 128 X"},
  {130, "Telepen", 'P', 60, MUST, "Telepen"}, {131, "HIBC 128 SLS", '3', 60, MUST, "A123BJC5D6E71"},
  {132, "HIBC 128 PAS", '3', 60, MUST, "A123BJC5D6E71"}, {133, "ISBN 13", 'N', 13, MUST, "978012345678"},
  {134, "EAN-128 SSCC", 'N', 18, MUST, "12345678901234567"}, {135, "CAB 128", 'k', 80, MUST, "CAB 128"},
  {136, "Pharmacode One-Track", 'N', 6, NONE, "1234"}, {137, "iCode", 'N', 40, NONE, "1234567890"},
  {138, "Pharmacode 2", 'N', 6, NONE, "1234"}, {139, "Pharmacode Two-Track", 'N', 8, NONE, "1234"},
  {140, "Pharmacode Two-Track Inverse", 'N', 8, NONE, "1234"}, {141, "iCode Trioptic", 'N', 40, NONE, "1234567890"},
  {200, "PDF417", 'A', 2700, NONE, "PDF417"}, {201, "PDF417 HPM", 'A', 2700, NONE, "PDF417 HPM"},
  {202, "PDF417 Truncated", 'A', 2700, NONE, "PDF417 Truncated"},
  {250, "MicroPDF417", 'A', 250, NONE, "MicroPDF417"},
  {300, "RM4SCC", 'U', 50, MUST, "SN34RD1A"}, {301, "KIX", 'U', 50, NONE, "1231FZ13XHS"},
  {302, "Singapore 4-State", 'U', 50, MUST, "S12345"}, {303, "Australian Post", 'U', 23, NONE, "12345678"},
  {304, "Japan Post", 'J', 20, MUST, "1234567-1-2"}, {305, "Australian Post 37/52", 'U', 23, NONE, "12345678"},
  {350, "Australian Post FCC 11", 'N', 8, NONE, "39987520"}, {351, "Australian Post FCC 59", 'U', 23, NONE, "39987520AB"},
  {352, "Australian Post FCC 62", 'U', 23, NONE, "39987520AB"}, {353, "Australian Post FCC 45", 'N', 8, NONE, "39987520"},
  {360, "Singapore 4-State HPM", 'U', 50, MUST, "S12345"}, {370, "4-State 15M", 'U', 50, NONE, "12345678"},
  {371, "4-State 18M", 'U', 50, NONE, "12345678"}, {372, "4-State 18S", 'U', 50, NONE, "12345678"},
  {373, "4-State 19M", 'U', 50, NONE, "12345678"}, {374, "4-State 19S", 'U', 50, NONE, "12345678"},
  {375, "4-State 22T", 'U', 50, NONE, "12345678"}, {376, "4-State 30", 'U', 50, NONE, "12345678"},
  {400, "Data Matrix", 'A', 3116, NONE, "Data Matrix"}, {401, "CMDM", 'A', 3116, NONE, "CMDM"},
  {402, "DMOL", 'A', 3116, NONE, "DMOL"}, {500, "MaxiCode", 'A', 93, NONE, "MaxiCode"},
  {501, "MaxiCode HPM", 'A', 93, NONE, "MaxiCode HPM"}, {600, "FIM", 'F', 1, NONE, "A"},
  {700, "Postnet 5", 'N', 5, MUST, "12345"}, {701, "Postnet 9", 'N', 9, MUST, "123456789"},
  {702, "Postnet 11", 'N', 11, MUST, "12345678901"}, {703, "Planet", 'N', 13, MUST, "12345678901"},
  {704, "Postnet Auto", 'N', 11, MUST, "12345"}, {705, "OneCode Solution", 'N', 31, NONE, "01234567094987654321"},
  {706, "OneCode Solution Lex", 'N', 31, NONE, "01234567094987654321"},
  {750, "Aztec", 'A', 3000, NONE, "Aztec"}, {751, "Aztec Mesas", 'A', 1000, NONE, "Aztec Mesas"},
  {752, "Aztec Rune", 'N', 3, NONE, "123"},
  {760, "QR Code", 'A', 2953, NONE, "QR Code"}, {761, "Swiss QR Code", 'A', 997, NONE, "SPC"},
  {762, "Micro QR Code", 'A', 35, NONE, "Micro QR"}, {763, "Rectangular Micro QR Code", 'A', 361, NONE, "rMQR"},
  {770, "Code 49", 'P', 81, NONE, "Code 49"}, {780, "Channel Code", 'N', 7, NONE, "1234"},
  {790, "Code One", 'A', 2218, NONE, "Code One"}, {800, "SuperCode", 'A', 4000, NONE, "SuperCode"},
  {810, "RSS", 'P', 2000, NONE, "(10)ABC123"}, {811, "EAN.UCC Composite", 'P', 2000, NONE, "(21)1234"},
  {820, "Codablock F", 'P', 2725, NONE, "Codablock F"}, {821, "Compact Codablock F", 'P', 2725, NONE, "Compact Codablock F"},
  {830, "DotCode A", 'A', 1000, NONE, "DotCode"},
  {840, "Code 16K", 'P', 77, NONE, "Code 16K"}, {841, "Grid Matrix", 'A', 1000, NONE, "Grid Matrix"}};
#define NIDS (int)(sizeof R / sizeof *R)

typedef struct { int w, h, rot, res; u8 *pix; } PIC; /* unrotated, one byte per dot */
typedef struct { int err, validate, loaded; char fonts[1024], appId[256], pwd[256]; INFO info[NIDS];
  PIC pic; u8 *img; int imgLen; } ENG;

static int fail(ENG *e, int err) { e->err = err; return 0; }

static int idx(int id) {
  for (int i = 0; i < NIDS; i++)
    if (R[i].id == id) return i;
  return -1;
}

/* The type from the ID's numeric group (the bases of eBarCodeIDs). */
static int group(int id) {
  static const short G[][2] = {{0, 0}, {100, 1}, {200, 2}, {250, 19}, {300, 3}, {400, 4}, {500, 5},
    {600, 7}, {700, 6}, {750, 8}, {751, 11}, {752, 8}, {760, 9}, {770, 10}, {780, 12}, {790, 13},
    {800, 14}, {810, 15}, {811, 20}, {820, 17}, {830, 18}, {840, 16}, {841, 21}};
  int t = -1;
  for (int i = 0; i < (int)(sizeof G / sizeof *G); i++)
    if (id >= G[i][0]) t = G[i][1];
  return t;
}

/* Valid characters of a class; an empty set (class 'A') lets every byte through. */
static void charset(char cls, char *out) {
  const char *s = cls == 'N' ? "0123456789" : cls == '3' ? "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ -.$/+%"
    : cls == 'C' ? "0123456789-$:/.+ABCD" : cls == 'E' ? "0123456789-" : cls == 'H' ? "0123456789ABCDEF"
    : cls == 'U' ? "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ" : cls == 'J' ? "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-"
    : cls == 'B' ? "01" : cls == 'F' ? "ABCD" : "";
  strcpy(out, s);
  if (cls == 'P' || cls == 'u' || cls == 'k') /* printable ASCII; Code 128 all of ASCII, Code 128 A 0-95 */
    for (int c = cls == 'P' ? 32 : 1, i = 0; c < (cls == 'P' ? 127 : cls == 'u' ? 96 : 128); c++)
      out[i++] = (char)c, out[i] = 0;
}

/* Code 128 (classes 'u' and 'k') also takes NUL, which no set can hold, and the function characters
   FNC1-FNC4. The designer writes these as U+00F1-U+00F4, which the wrapper hands on in the system
   code page: UTF-8 under Mono, so C3 B1-C3 B4. The bytes such a character takes at c, else 0. */
static int special(char cls, const u8 *c, int n) {
  if (cls != 'u' && cls != 'k') return 0;
  return !c[0] ? 1 : n > 1 && c[0] == 0xC3 && c[1] >= 0xB1 && c[1] <= 0xB4 ? 2 : 0;
}

/* QR Code, Swiss QR Code and Grid Matrix hold each byte as a 16-bit big-endian unit (00 XX). */
static int wide(int id) { return id == 760 || id == 761 || id == 841; }

static int chars(const BCP *b, u8 *out) {
  int n = b->len < 0 ? 0 : b->len > 14180 ? 14180 : b->len;
  if (!wide(b->id)) { memcpy(out, b->text, n); return n; }
  for (int i = 0; i < n / 2; i++) out[i] = b->text[2 * i + 1];
  return n / 2;
}

/* The record's ROW, or 0 with the error when the record is missing or its ID/type unknown. */
static const ROW *rec(ENG *e, const u8 *r) {
  const BCP *b = (const BCP *)r;
  int k = r ? idx(b->id) : -1;
  if (!r) return fail(e, BCD_NULL), (ROW *)0;
  if (k < 0 || e->info[k].type != b->type) return fail(e, UNKNOWN_TYPE_OR_ID), (ROW *)0;
  return &R[k];
}

static int valid(ENG *e, const ROW *w, const BCP *b) {
  u8 c[14180];
  const char *set = e->info[w - R].valid;
  int n, i, k;
  if (b->len < 0 || b->len > 14180) return fail(e, BAD_LENGTH);
  if (!(n = chars(b, c))) return fail(e, EMPTY);
  for (i = 0; i < n && *set; i++)
    if ((k = special(w->cls, c + i, n - i))) i += k - 1;
    else if (!c[i] || !strchr(set, c[i])) return fail(e, BAD_CHAR);
  if (n > w->max) return fail(e, TOO_LONG);
  e->err = OK;
  return 1;
}

/* The bytes drawn: the hybrid message, the text, and a stand-in check digit (byte sum mod 10) when
   the ID must have one or may have one and m_bCheckSum asks; the digit goes to m_szRetCheckSum. */
static int data(const ROW *w, u8 *r, u8 *d) {
  BCP *b = (BCP *)r;
  int n = 0, i, s = 0;
  for (i = 0; i < 3; i++)
    if (HY[i].type == b->type) {
      memcpy(&n, r + HY[i].len, sizeof n);
      n = n < 0 ? 0 : n > HY[i].max ? HY[i].max : n;
      memcpy(d, r + HY[i].prim, n);
    }
  n += chars(b, d + n);
  memset(b->retCheckSum, 0, sizeof b->retCheckSum);
  if (w->cs == MUST || (w->cs == MAY && b->checkSum)) {
    for (i = 0; i < n; i++) s += d[i];
    b->retCheckSum[0] = (char)(d[n++] = (u8)('0' + s % 10));
  }
  return n;
}

/* A size field in dots, 1 to 2000 (sums of them then stay in an int). */
static int dots(const u8 *r, int off, char u, int x) {
  static const double perInch[5] = {25.4, 1, 2540, 72, 2.54}; /* eMeasureTypes */
  const BCP *b = (const BCP *)r;
  double v, dv;
  int iv;
  memcpy(&dv, r + off, sizeof dv);
  memcpy(&iv, r + off, sizeof iv);
  v = u == 'd' ? dv * b->res / perInch[(unsigned)b->measure < 5 ? b->measure : 0]
    : u == 'h' ? iv * b->res / 2540.0 : u == 'n' ? (double)iv * x : iv;
  return v < 1 ? 1 : v > 2000 ? 2000 : (int)(v + 0.5);
}

/* Fills a box; without pixels (while measuring) it does nothing. */
static void box(PIC *p, int x, int y, int w, int h) {
  if (p->pix)
    for (int j = y; j < y + h; j++) memset(p->pix + (size_t)j * p->w + x, 1, w);
}

static int field(const u8 *r, int off, int max) {
  int v = 0;
  if (off) memcpy(&v, r + off, sizeof v);
  return v < 0 ? 0 : v > max ? max : v;
}

static int bit(const u8 *d, int n, int i) { return i < 8 * n ? d[i >> 3] >> (7 - (i & 7)) & 1 : i % 3 == 0; }

/* Lays the picture out: measures it when p->pix is 0, draws it otherwise. */
static void layout(const u8 *r, const u8 *d, int n, PIC *p) {
  const BCP *b = (const BCP *)r;
  const TDEF *t = &T[b->type];
  int i, k, x, q, v, bw[4], sw[4], hgt, pt;
  if (t->kind == K_BARS) { /* alternating bars and spaces, each taking t->bits bits */
    bw[0] = dots(r, O(R2W, w.bar1), 'd', 0), sw[0] = dots(r, O(R2W, w.space1), 'd', 0);
    hgt = dots(r, O(R2W, w.height), 'd', 0);
    for (k = 1; k < 4; k++) bw[k] = (k + 1) * bw[0], sw[k] = (k + 1) * sw[0];
    if (t->ux != 'm') bw[1] = dots(r, O(R2W, w.bar2), 'd', 0), sw[1] = dots(r, O(R2W, w.space2), 'd', 0);
    if (t->ux == '4')
      bw[2] = dots(r, O(R4W, bar3), 'd', 0), sw[2] = dots(r, O(R4W, space3), 'd', 0),
      bw[3] = dots(r, O(R4W, bar4), 'd', 0), sw[3] = dots(r, O(R4W, space4), 'd', 0);
    x = q = 10 * bw[0];
    box(p, x, q, bw[1], hgt), x += bw[1] + sw[0], box(p, x, q, bw[0], hgt), x += bw[0] + sw[0];
    for (i = 0; i < n; i++) {
      for (k = 8 - t->bits, v = 0; k >= 0; k -= t->bits, v ^= 1) {
        int e = d[i] >> k & (t->bits == 1 ? 1 : 3);
        if (!v) box(p, x, q, bw[e], hgt), x += bw[e];
        else x += sw[e];
      }
      if (t->ux == 'w') x += dots(r, O(R2W, barX), 'd', 0);
    }
    box(p, x, q, bw[0], hgt), x += bw[0] + sw[0], box(p, x, q, bw[1], hgt);
    if (!p->pix) p->w = x + bw[1] + q, p->h = hgt + 2 * q;
  } else if (t->kind == K_SQUARE || t->kind == K_STACK) {
    int mx = dots(r, t->x, t->ux, 0), my = dots(r, t->y, t->uy, mx), c, rows, j;
    if (t->kind == K_SQUARE) { /* solid left and bottom edges, dotted top and right, data inside */
      for (c = 1; c * c < 8 * n; c++) {}
      if (c < field(r, t->cols, 1000)) c = field(r, t->cols, 1000);
      rows = field(r, t->cols, 1000) ? (8 * n + c - 1) / c : c;
      if (rows < field(r, t->rows, 1000)) rows = field(r, t->rows, 1000);
      for (j = 0; j < rows + 2; j++)
        for (i = 0; i < c + 2; i++)
          if (i == 0 || j == rows + 1 || (j == 0 ? !(i & 1) : i == c + 1 ? !(j & 1) : bit(d, n, (j - 1) * c + i - 1)))
            box(p, 2 * mx + i * mx, 2 * my + j * my, mx, my);
      c += 2, rows += 2;
    } else { /* rows of a start byte, m_nColumns (or 4) data bytes and a stop byte */
      int per = field(r, t->cols, 1000) ? field(r, t->cols, 1000) : 4;
      rows = (n + per - 1) / per;
      if (rows < field(r, t->rows, 1000)) rows = field(r, t->rows, 1000);
      c = 8 * (per + 2);
      for (j = 0; j < rows; j++)
        for (i = 0; i < c; i++) {
          int k8 = i / 8, byte = k8 == 0 ? 0xF5 : k8 == per + 1 ? 0xAF : j * per + k8 - 1 < n ? d[j * per + k8 - 1] : 0xAA;
          if (byte >> (7 - i % 8) & 1) box(p, 2 * mx + i * mx, 2 * my + j * my, mx, my);
        }
    }
    if (!p->pix) p->w = (c + 4) * mx, p->h = (rows + 4) * my;
  } else { /* postal codes: one bar per bit (POST: tall or short, FIM: bar or gap) or per bit pair (4S) */
    const RPN *pn = (const RPN *)r;
    const R4S *fs = (const R4S *)r;
    int y0, y1, top, step = t->kind == K_4S ? 2 : 1, H;
    if (t->kind == K_4S) {
      bw[0] = dots(r, O(R4S, barW), 'h', 0), top = dots(r, O(R4S, asc), 'h', 0);
      hgt = dots(r, O(R4S, track), 'h', 0), H = top + hgt + dots(r, O(R4S, desc), 'h', 0);
      pt = fs->pitch > 0 ? b->res / fs->pitch : bw[0] + dots(r, O(R4S, spaceW), 'h', 0);
    } else if (t->kind == K_POST) {
      bw[0] = dots(r, O(RPN, bar1), 'd', 0), H = dots(r, O(RPN, height), 'd', 0);
      pt = pn->pitch > 0 ? b->res / pn->pitch : bw[0] + dots(r, O(RPN, space1), 'd', 0);
    } else {
      bw[0] = dots(r, O(RFIM, bar1), 'd', 0), H = dots(r, O(RFIM, height), 'd', 0);
      pt = bw[0] + dots(r, O(RFIM, space1), 'd', 0);
    }
    if (pt <= bw[0]) pt = bw[0] + 1;
    x = q = 4 * pt;
    for (i = 0; i < 8 * n; i += step, x += pt) {
      v = bit(d, n, i) << 1 | (step == 2 ? bit(d, n, i + 1) : 1);
      y0 = t->kind == K_4S ? (v & 2 ? 0 : top) : 0;
      y1 = t->kind == K_4S ? (v & 1 ? H : top + hgt) : H;
      if (t->kind == K_POST && v < 2) y0 = H / 2; /* a 0 bit is a short bar */
      if (t->kind != K_FIM || v > 1) box(p, x, q + y0, bw[0], y1 - y0);
    }
    if (!p->pix) p->w = x + q, p->h = H + 2 * q;
  }
}

/* Lays out the record's barcode into p: 1 when done, else 0 with the error. */
static int make(ENG *e, u8 *r, PIC *p, int draw) {
  BCP *b = (BCP *)r;
  const ROW *w = rec(e, r);
  u8 d[256 + 14180 + 1];
  int n;
  memset(p, 0, sizeof *p);
  if (!w || (e->validate && !valid(e, w, b))) return 0;
  if (b->len <= 0 || b->len > 14180) return fail(e, b->len ? BAD_LENGTH : EMPTY);
  if (b->res <= 0) return fail(e, UNEXPECTED);
  n = data(w, r, d);
  p->rot = (b->rot % 360 + 360) % 360 / 90, p->res = b->res;
  layout(r, d, n, p);
  if ((double)p->w * p->h > (1 << 26)) return fail(e, NO_MEMORY);
  if (draw) {
    if (!(p->pix = calloc((size_t)p->w * p->h, 1))) return fail(e, NO_MEMORY);
    layout(r, d, n, p);
  }
  e->err = OK;
  return 1;
}

/* The picture as a 1-bit BMP of w x h dots (0: its own size), turned by its rotation. */
static int bmp(ENG *e, int w, int h, int res) {
  PIC *p = &e->pic;
  int ow = p->rot & 1 ? p->h : p->w, oh = p->rot & 1 ? p->w : p->h, x, y, i, stride;
  u8 *m;
  if (w <= 0) w = ow;
  if (h <= 0) h = oh;
  if ((double)w * h > (1 << 26)) return 0;
  stride = (w + 31) / 32 * 4;
  if (!(m = realloc(e->img, 62 + (size_t)stride * h))) return 0;
  e->img = m, e->imgLen = 62 + stride * h;
  memset(m, 0, e->imgLen);
  int hd[13] = {e->imgLen, 0, 62, 40, w, h, 1 | 1 << 16, 0, stride * h, (int)(res / 0.0254 + 0.5),
    (int)(res / 0.0254 + 0.5), 2, 2};
  m[0] = 'B', m[1] = 'M';
  for (i = 0; i < 52; i++) m[2 + i] = (u8)(hd[i / 4] >> 8 * (i % 4));
  m[54] = m[55] = m[56] = 255; /* colour 0 white, colour 1 black */
  for (y = 0; y < h; y++)
    for (x = 0; x < w; x++) {
      int sx = (int)((long long)x * ow / w), sy = (int)((long long)y * oh / h);
      int u = p->rot == 0 ? sx : p->rot == 1 ? sy : p->rot == 2 ? p->w - 1 - sx : p->w - 1 - sy;
      int v = p->rot == 0 ? sy : p->rot == 1 ? p->h - 1 - sx : p->rot == 2 ? p->h - 1 - sy : sx;
      if (p->pix[(size_t)v * p->w + u]) m[62 + (size_t)(h - 1 - y) * stride + x / 8] |= 0x80 >> (x & 7);
    }
  return 1;
}

static const char B64[] = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";

/* "BCE50;id;type;" at the start of a saved parameters string; k gets the offset after it. */
static int head(ENG *e, const char *s, int len, int *id, int *type, int *k) {
  int i;
  *k = -1;
  if (!s) return *id = *type = -1, fail(e, BUF_NULL);
  if (sscanf(s, "BCE50;%d;%d;%n", id, type, k) < 2 || *k < 0 || *k > len)
    return *id = *type = -1, fail(e, BAD_SAVED);
  if ((i = idx(*id)) < 0 || group(R[i].id) != *type) return *id = *type = -1, fail(e, UNKNOWN_TYPE_OR_ID);
  return 1;
}

/* ---- exported entry points ---- */

void bce_Construct(ENG *e) {
  memset(e, 0, sizeof *e);
  for (int i = 0; i < NIDS; i++) {
    INFO *f = &e->info[i];
    snprintf(f->name, sizeof f->name, "%s", R[i].name);
    snprintf(f->example, sizeof f->example, "%s", R[i].ex);
    charset(R[i].cls, f->valid);
    f->id = R[i].id, f->type = group(R[i].id), f->csInd = R[i].cs, f->csCount = R[i].cs != NONE;
    /* BI_EXTENDED_EAN_UCC128_FUNC1 (eBIOptions) for UCC/EAN-128, GS1-128 2W and EAN-128 SSCC */
    f->options = f->id == 105 || f->id == 38 || f->id == 134 ? 0x01000000 : 0;
  }
}

void bce_Destruct(ENG *e) {
  free(e->pic.pix), free(e->img);
  e->pic.pix = e->img = 0;
}

ENG *_ctor(void) {
  ENG *e = malloc(sizeof *e);
  if (e) bce_Construct(e);
  return e;
}

void _dtor(ENG *e) {
  if (e) bce_Destruct(e), free(e);
}

void bce_EnableValidation(ENG *e, int on) { e->validate = on != 0; }
void bce_SetFontsPath(ENG *e, const char *s) { snprintf(e->fonts, sizeof e->fonts, "%s", s ? s : ""); }
void bce_SetPassword(ENG *e, const char *s) { snprintf(e->pwd, sizeof e->pwd, "%s", s ? s : ""); }
void bce_SetPasswordV2(ENG *e, const char *app, const char *s) {
  snprintf(e->appId, sizeof e->appId, "%s", app ? app : ""), bce_SetPassword(e, s);
}

void bce_LoadBarCodesInfo(ENG *e, int *n) { *n = NIDS, e->loaded = 1, e->err = OK; }

/* No licence key is known here, so *active stays 0 for every symbology. */
const INFO *bce_GetBarCodeInfoActive(ENG *e, int i, int *active) {
  if (active) *active = 0;
  if (!e->loaded) return fail(e, BCI_NOT_LOADED), (INFO *)0;
  if (i < 0 || i >= NIDS) return fail(e, INDEX_OUT), (INFO *)0;
  e->err = OK;
  return &e->info[i];
}
const INFO *bce_GetBarCodeInfo(ENG *e, int i) { return bce_GetBarCodeInfoActive(e, i, 0); }

const INFO *bce_GetBarCodeInfoFromIDActive(ENG *e, int id, int *active) {
  int i = idx(id);
  if (active) *active = 0;
  if (i < 0) return fail(e, UNKNOWN_ID), (INFO *)0;
  e->err = OK;
  return &e->info[i];
}
const INFO *bce_GetBarCodeInfoFromID(ENG *e, int id) { return bce_GetBarCodeInfoFromIDActive(e, id, 0); }

int bce_GetBarCodeTypeFromID(ENG *e, int id) {
  int i = idx(id);
  if (i < 0) return fail(e, UNKNOWN_ID), -1;
  e->err = OK;
  return e->info[i].type;
}

/* Fills exactly the record of that type: IDs, the example text in the ID's byte layout, 300 dpi,
   no rotation, millimetres, the type's geometry and the hybrid message. */
int bce_GetDefaultParameters(ENG *e, u8 *r, int type, int id) {
  BCP *b = (BCP *)r;
  int k = idx(id), i, n, iv;
  if (!r) return fail(e, BCD_NULL);
  if (k < 0) return fail(e, UNKNOWN_ID);
  if (e->info[k].type != type) return fail(e, UNKNOWN_TYPE_OR_ID);
  memset(r, 0, T[type].size);
  b->id = id, b->type = type, b->res = 300, b->addCheckSum = R[k].cs == MUST, b->options = e->info[k].options;
  n = (int)strlen(R[k].ex);
  for (i = 0; i < n; i++) b->text[wide(id) ? 2 * i + 1 : i] = (u8)R[k].ex[i];
  b->len = wide(id) ? 2 * n : n;
  for (i = 0; i < (int)(sizeof D / sizeof *D); i++)
    if (D[i].type == type || (D[i].type == 99 && T[type].kind == K_BARS) || (D[i].type == 98 && id == 304)) {
      iv = (int)D[i].v;
      if (D[i].k == 'd') memcpy(r + D[i].off, &D[i].v, sizeof(double));
      else memcpy(r + D[i].off, &iv, sizeof iv);
    }
  for (i = 0; i < 3; i++)
    if (HY[i].type == type)
      n = (int)strlen(HY[i].text), memcpy(r + HY[i].prim, HY[i].text, n), memcpy(r + HY[i].len, &n, sizeof n);
  e->err = OK;
  return 1;
}

int bce_IsStringValid(ENG *e, u8 *r) {
  const ROW *w = rec(e, r);
  return w && valid(e, w, (const BCP *)r);
}

/* The handle is the engine's own picture; it stays valid until the next CreateBarCode or _dtor. */
const char *bce_CreateBarCode(ENG *e, u8 *r) {
  PIC p;
  BCP *b = (BCP *)r;
  if (!make(e, r, &p, 1)) return 0;
  free(e->pic.pix);
  e->pic = p;
  b->wDots = p.rot & 1 ? p.h : p.w, b->hDots = p.rot & 1 ? p.w : p.h;
  return (const char *)&e->pic;
}

int bce_CalculateSizes(ENG *e, u8 *r, int *w, int *h) {
  PIC p;
  if (!make(e, r, &p, 0)) return 0;
  *w = p.rot & 1 ? p.h : p.w, *h = p.rot & 1 ? p.w : p.h;
  return 1;
}

/* Every format asked for is answered with a BMP; extra is an OUTPUTFORMAT (the resolution). */
const u8 *bce_GetImage(ENG *e, const char *h, int w, int ht, int format, const int *extra, int *size) {
  (void)format;
  if (size) *size = 0;
  if (!h || h != (const char *)&e->pic || !e->pic.pix || !size) return fail(e, BUF_NULL), (u8 *)0;
  if (!bmp(e, w, ht, extra && *extra > 0 ? *extra : e->pic.res)) return fail(e, NO_MEMORY), (u8 *)0;
  *size = e->imgLen, e->err = OK;
  return e->img;
}

int bce_SaveImage(ENG *e, const char *h, int w, int ht, int format, const int *extra, const char *file) {
  int size, ok;
  FILE *f;
  const u8 *m = bce_GetImage(e, h, w, ht, format, extra, &size);
  if (!m) return 0;
  if (!file || !(f = fopen(file, "wb"))) return fail(e, UNEXPECTED);
  ok = fwrite(m, 1, size, f) == (size_t)size;
  if (fclose(f) || !ok) return fail(e, UNEXPECTED);
  return 1;
}

void bce_GetVersion(ENG *e, int *major, int *minor, int *patch, int *build) {
  *major = 5, *minor = *patch = *build = 0, e->err = OK;
}

int bce_GetLastError(ENG *e) { return e->err; }

/* "BCE50;id;type;" and the record's bytes in base64, NUL-terminated. */
int bce_SaveBCParametersToString(ENG *e, u8 *r, char *buf, int len) {
  const ROW *w = rec(e, r);
  double copy[sizeof(REU) / sizeof(double)];
  int size, i, k, type;
  if (!w) return 0;
  if (!buf) return fail(e, BUF_NULL);
  size = T[type = group(w->id)].size;
  r = (u8 *)memcpy(copy, r, size);
  for (i = 0; i < (int)(sizeof PAD / sizeof *PAD); i++)
    if (PAD[i].type == type || (PAD[i].type == 99 && T[type].kind == K_BARS)) memset(r + PAD[i].from, 0, PAD[i].to - PAD[i].from);
  if (len <= 0 || (k = snprintf(buf, len, "BCE50;%d;%d;", w->id, type)) + (size + 2) / 3 * 4 >= len)
    return fail(e, BUF_SMALL);
  for (i = 0; i < size; i += 3) {
    unsigned v = (unsigned)r[i] << 16 | (i + 1 < size ? r[i + 1] << 8 : 0) | (i + 2 < size ? r[i + 2] : 0);
    buf[k++] = B64[v >> 18], buf[k++] = B64[v >> 12 & 63];
    buf[k++] = i + 1 < size ? B64[v >> 6 & 63] : '=', buf[k++] = i + 2 < size ? B64[v & 63] : '=';
  }
  buf[k] = 0, e->err = OK;
  return 1;
}

int bce_ReadTypeAndIDFromString(ENG *e, const char *s, int len, int *id, int *type) {
  int k;
  if (!head(e, s, len, id, type, &k)) return 0;
  e->err = OK;
  return 1;
}

int bce_ReadBCParametersFromString(ENG *e, u8 *r, const char *s, int len) {
  double buf[sizeof(REU) / sizeof(double)]; /* aligned for the record */
  u8 *tmp = (u8 *)buf;
  int id, type, k, n = 0, bits = 0, size;
  unsigned acc = 0;
  const char *c;
  if (!r) return fail(e, BCD_NULL);
  if (!head(e, s, len, &id, &type, &k)) return 0;
  size = T[type].size;
  for (; k < len && s[k] && s[k] != '='; k++) {
    if (!(c = strchr(B64, s[k])) || n == size) return fail(e, BAD_SAVED);
    acc = (acc << 6 | (unsigned)(c - B64)) & 0xFFFFFF, bits += 6;
    if (bits >= 8) bits -= 8, tmp[n++] = (u8)(acc >> bits);
  }
  if (n != size || ((BCP *)tmp)->id != id || ((BCP *)tmp)->type != type) return fail(e, BAD_SAVED);
  memcpy(r, tmp, size);
  e->err = OK;
  return 1;
}
