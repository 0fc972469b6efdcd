/*
 * Stand-in for oleaut32.dll's running object table calls (RegisterActiveObject,
 * GetActiveObject, RevokeActiveObject) under Mono, where oleaut32 does not exist.
 * Built as liboleaut32.so next to TorderelCtiConnector.exe; its .exe.config maps
 * "oleaut32.dll" to it (dllmap).
 *
 * The table lives in the process: an object registered under a class ID is handed
 * (AddRef'd) to every GetActiveObject for that class ID until it is revoked. Mono
 * passes managed objects as COM callable wrappers and unwraps them again on the way
 * back, so both sides of the table (the connector's BuddyAdapter and the office
 * program's notification object, stubs/OfficePartner) must run in one process.
 */
#include <stdint.h>
#include <string.h>

typedef struct IUnknownVtbl IUnknownVtbl;
typedef struct { const IUnknownVtbl *lpVtbl; } IUnknown;
struct IUnknownVtbl {
    int32_t (*QueryInterface)(IUnknown *self, const void *riid, void **ppv);
    uint32_t (*AddRef)(IUnknown *self);
    uint32_t (*Release)(IUnknown *self);
};

#define S_OK                  0x00000000u
#define E_INVALIDARG          0x80070057u
#define E_OUTOFMEMORY         0x8007000Eu
#define MK_E_UNAVAILABLE      0x800401E3u
#define MAX_ENTRIES           256

typedef struct {
    unsigned char clsid[16];
    IUnknown *object;
    uint32_t cookie;
} Entry;

static Entry table[MAX_ENTRIES];
static uint32_t next_cookie = 1;

uint32_t RegisterActiveObject(IUnknown *punk, const unsigned char *rclsid, uint32_t flags, uint32_t *pdwRegister)
{
    (void)flags;
    if (punk == NULL || rclsid == NULL || pdwRegister == NULL)
        return E_INVALIDARG;
    for (int i = 0; i < MAX_ENTRIES; i++) {
        if (table[i].object == NULL) {
            memcpy(table[i].clsid, rclsid, 16);
            punk->lpVtbl->AddRef(punk);
            table[i].object = punk;
            table[i].cookie = next_cookie++;
            *pdwRegister = table[i].cookie;
            return S_OK;
        }
    }
    return E_OUTOFMEMORY;
}

/* The most recent registration of a class ID wins, as in the running object table. */
uint32_t GetActiveObject(const unsigned char *rclsid, void *pvReserved, IUnknown **ppunk)
{
    (void)pvReserved;
    if (ppunk == NULL)
        return E_INVALIDARG;
    *ppunk = NULL;
    uint32_t best = 0;
    for (int i = 0; i < MAX_ENTRIES; i++) {
        if (table[i].object != NULL && memcmp(table[i].clsid, rclsid, 16) == 0 && table[i].cookie > best) {
            best = table[i].cookie;
            *ppunk = table[i].object;
        }
    }
    if (*ppunk == NULL)
        return MK_E_UNAVAILABLE;
    (*ppunk)->lpVtbl->AddRef(*ppunk);
    return S_OK;
}

uint32_t RevokeActiveObject(uint32_t dwRegister, void *pvReserved)
{
    (void)pvReserved;
    for (int i = 0; i < MAX_ENTRIES; i++) {
        if (table[i].object != NULL && table[i].cookie == dwRegister) {
            IUnknown *punk = table[i].object;
            table[i].object = NULL;
            punk->lpVtbl->Release(punk);
            return S_OK;
        }
    }
    return E_INVALIDARG;
}
