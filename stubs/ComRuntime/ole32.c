/* Stand-in for ole32.dll under Mono: CoCreateInstance, the ProgID lookups and the component categories manager, answered from the class registry beside this library. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef int32_t HRESULT;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;
typedef struct { GUID catid; uint32_t lcid; uint16_t desc[128]; } CATEGORYINFO;

#define S_OK 0
#define S_FALSE 1
#define E_FAIL ((HRESULT)0x80004005)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_NOTIMPL ((HRESULT)0x80004001)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)
#define CO_E_CLASSSTRING ((HRESULT)0x800401F3)
#define CAT_E_CATIDNOEXIST ((HRESULT)0x80040160)

static const GUID IID_IUnknown = { 0, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IEnumGUID = { 0x0002E000, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IEnumCATEGORYINFO = { 0x0002E011, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_ICatInformation = { 0x0002E013, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID CLSID_StdComponentCategoriesMgr = { 0x0002E005, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };

static int same(const GUID *a, const GUID *b) { return !memcmp(a, b, sizeof(GUID)); }

static int parse_guid(const char *s, GUID *g)
{
    uint8_t *b = g->d4;
    return sscanf(s, "{%8x-%4hx-%4hx-%2hhx%2hhx-%2hhx%2hhx%2hhx%2hhx%2hhx%2hhx}", &g->d1, &g->d2, &g->d3,
                  b, b + 1, b + 2, b + 3, b + 4, b + 5, b + 6, b + 7) == 11;
}

/* Copies an ASCII string into UTF-16 (dst: n units) or, with dst NULL, into a new CoTaskMem (malloc) block. */
static uint16_t *wide(const char *s, uint16_t *dst, size_t n)
{
    size_t len = strlen(s) < n ? strlen(s) : n - 1;
    if (!dst) dst = malloc((len + 1) * sizeof(uint16_t));
    for (size_t i = 0; i < len; i++) dst[i] = (unsigned char)s[i];
    dst[len] = 0;
    return dst;
}

/* Path of a file in this library's directory. */
static char *beside(const char *file)
{
    Dl_info info;
    dladdr((void *)beside, &info);
    const char *slash = strrchr(info.dli_fname, '/');
    size_t dir = slash ? (size_t)(slash - info.dli_fname + 1) : 0;
    char *path = malloc(dir + strlen(file) + 1);
    memcpy(path, info.dli_fname, dir);
    strcpy(path + dir, file);
    return path;
}

/* Class registry: lines "{key}<TAB>name<TAB>value" (ProgID, Assembly, Type, Implemented, Required of a CLSID; Description of a CATID). */
typedef struct { GUID key; const char *name, *value; } Entry;
typedef struct { char *text; Entry *e; int n; } Registry;

static void load(Registry *r)
{
    char *path = beside("ComRegistry.txt"), *save = NULL;
    FILE *f = fopen(path, "r");
    free(path);
    r->text = NULL; r->e = NULL; r->n = 0;
    if (!f) return;
    fseek(f, 0, SEEK_END);
    long len = ftell(f);
    rewind(f);
    r->text = malloc(len + 1);
    r->text[fread(r->text, 1, len, f)] = 0;
    fclose(f);
    r->e = malloc(sizeof(Entry) * (len / 2 + 1));
    for (char *line = strtok_r(r->text, "\n", &save); line; line = strtok_r(NULL, "\n", &save))
    {
        char *name = strchr(line, '\t'), *value = name ? strchr(name + 1, '\t') : NULL;
        if (!value || !parse_guid(line, &r->e[r->n].key)) continue;
        *name++ = 0; *value++ = 0;
        r->e[r->n].name = name; r->e[r->n++].value = value;
    }
}

static void unload(Registry *r) { free(r->text); free(r->e); }

static const char *value_of(Registry *r, const GUID *key, const char *name)
{
    for (int i = 0; i < r->n; i++)
        if (same(&r->e[i].key, key) && !strcmp(r->e[i].name, name)) return r->e[i].value;
    return NULL;
}

/* Whether the registry holds key/name with the GUID value. */
static int holds(Registry *r, const GUID *key, const char *name, const GUID *value)
{
    GUID v;
    for (int i = 0; i < r->n; i++)
        if (same(&r->e[i].key, key) && !strcmp(r->e[i].name, name) && parse_guid(r->e[i].value, &v) && same(&v, value)) return 1;
    return 0;
}

/* COM objects: the categories manager and its enumerators (items of size bytes, walked by pos). */
typedef struct { const void *const *vtbl; int refs; const GUID *iid; char *items; uint32_t size, n, pos; } Object;

static HRESULT query(Object *o, const GUID *iid, void **ppv)
{
    *ppv = same(iid, &IID_IUnknown) || same(iid, o->iid) ? o : NULL;
    if (!*ppv) return E_NOINTERFACE;
    __atomic_add_fetch(&o->refs, 1, __ATOMIC_SEQ_CST);
    return S_OK;
}

static uint32_t addref(Object *o) { return __atomic_add_fetch(&o->refs, 1, __ATOMIC_SEQ_CST); }

static uint32_t release(Object *o)
{
    int refs = __atomic_sub_fetch(&o->refs, 1, __ATOMIC_SEQ_CST);
    if (!refs) { free(o->items); free(o); }
    return refs;
}

static HRESULT next(Object *o, uint32_t celt, void *rgelt, uint32_t *fetched)
{
    *fetched = o->n - o->pos < celt ? o->n - o->pos : celt;
    memcpy(rgelt, o->items + o->pos * o->size, *fetched * o->size);
    o->pos += *fetched;
    return *fetched == celt ? S_OK : S_FALSE;
}

static HRESULT reset(Object *o) { o->pos = 0; return S_OK; }

/* Slots of the interfaces that nothing calls. */
static HRESULT not_implemented(void) { return E_NOTIMPL; }

static const void *const enum_vtbl[] = { query, addref, release, next, not_implemented, reset };

static Object *create(const void *const *vtbl, const GUID *iid, uint32_t size)
{
    Object *o = calloc(1, sizeof(Object));
    o->vtbl = vtbl; o->refs = 1; o->iid = iid; o->size = size;
    return o;
}

static void *add(Object *o)
{
    o->items = realloc(o->items, (o->n + 1) * o->size);
    return o->items + o->n++ * o->size;
}

/* Enumerator of the GUID values of key/name. */
static HRESULT enum_values(const GUID *key, const char *name, Object **ppenum)
{
    Registry r;
    load(&r);
    *ppenum = create(enum_vtbl, &IID_IEnumGUID, sizeof(GUID));
    for (int i = 0; i < r.n; i++)
        if (same(&r.e[i].key, key) && !strcmp(r.e[i].name, name)) parse_guid(r.e[i].value, add(*ppenum));
    unload(&r);
    return S_OK;
}

static HRESULT enum_categories(Object *self, uint32_t lcid, Object **ppenum)
{
    Registry r;
    load(&r);
    *ppenum = create(enum_vtbl, &IID_IEnumCATEGORYINFO, sizeof(CATEGORYINFO));
    for (int i = 0; i < r.n; i++)
        if (!strcmp(r.e[i].name, "Description"))
        {
            CATEGORYINFO *info = add(*ppenum);
            info->catid = r.e[i].key; info->lcid = lcid;
            wide(r.e[i].value, info->desc, 128);
        }
    unload(&r);
    return S_OK;
}

static HRESULT category_desc(Object *self, const GUID *catid, uint32_t lcid, uint16_t **desc)
{
    Registry r;
    load(&r);
    const char *v = value_of(&r, catid, "Description");
    *desc = v ? wide(v, NULL, strlen(v) + 1) : NULL;
    unload(&r);
    return v ? S_OK : CAT_E_CATIDNOEXIST;
}

/* Classes that implement every category of rgImpl and require none outside rgReq. */
static HRESULT classes_of_categories(Object *self, uint32_t cImpl, const GUID *rgImpl, uint32_t cReq, const GUID *rgReq, Object **ppenum)
{
    Registry r;
    load(&r);
    *ppenum = create(enum_vtbl, &IID_IEnumGUID, sizeof(GUID));
    for (int i = 0; i < r.n; i++)
    {
        const GUID *clsid = &r.e[i].key;
        int match = !strcmp(r.e[i].name, "Type");
        for (uint32_t c = 0; match && c < cImpl; c++) match = holds(&r, clsid, "Implemented", &rgImpl[c]);
        for (int j = 0; match && j < r.n; j++)
            if (same(&r.e[j].key, clsid) && !strcmp(r.e[j].name, "Required"))
            {
                GUID req;
                parse_guid(r.e[j].value, &req);
                match = 0;
                for (uint32_t c = 0; c < cReq; c++) match |= same(&req, &rgReq[c]);
            }
        if (match) *(GUID *)add(*ppenum) = *clsid;
    }
    unload(&r);
    return S_OK;
}

static HRESULT impl_categories(Object *self, const GUID *clsid, Object **ppenum) { return enum_values(clsid, "Implemented", ppenum); }

static HRESULT req_categories(Object *self, const GUID *clsid, Object **ppenum) { return enum_values(clsid, "Required", ppenum); }

/* ICatInformation in the member order of the frame's declaration (ComCat.ICatInformation). */
static const void *const catinfo_vtbl[] = { query, addref, release, enum_categories, category_desc, classes_of_categories, not_implemented, impl_categories, req_categories };

/* Creates the managed class registered for the CLSID through ComRegistry.ClassActivator, in the caller's Mono domain. */
static HRESULT activate(const char *assembly, const char *type, const GUID *iid, void **ppv)
{
#define MONO(ret, name, ...) ret (*name)(__VA_ARGS__) = (ret (*)(__VA_ARGS__))dlsym(RTLD_DEFAULT, #name)
    MONO(void *, mono_domain_get, void);
    MONO(void *, mono_get_root_domain, void);
    MONO(void *, mono_thread_attach, void *);
    MONO(void *, mono_domain_assembly_open, void *, const char *);
    MONO(void *, mono_assembly_get_image, void *);
    MONO(void *, mono_class_from_name, void *, const char *, const char *);
    MONO(void *, mono_class_get_method_from_name, void *, const char *, int);
    MONO(void *, mono_runtime_invoke, void *, void *, void **, void **);
    MONO(void *, mono_object_unbox, void *);
    void *domain = mono_domain_get(), *exc = NULL;
    if (!domain) mono_thread_attach(domain = mono_get_root_domain());
    char *path = beside("ComRegistry.exe");
    void *runtime = mono_domain_assembly_open(domain, path);
    free(path);
    if (!runtime) return E_FAIL;
    void *method = mono_class_get_method_from_name(mono_class_from_name(mono_assembly_get_image(runtime), "ComRegistry", "ClassActivator"), "CreateInstance", 4);
    void *args[] = { &assembly, &type, &iid, &ppv };
    void *hr = mono_runtime_invoke(method, NULL, args, &exc);
    return exc ? E_FAIL : *(HRESULT *)mono_object_unbox(hr);
}

HRESULT CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **ppv)
{
    *ppv = NULL;
    if (same(clsid, &CLSID_StdComponentCategoriesMgr))
    {
        Object *o = create(catinfo_vtbl, &IID_ICatInformation, 0);
        HRESULT hr = query(o, iid, ppv);
        release(o);
        return hr;
    }
    Registry r;
    load(&r);
    const char *assembly = value_of(&r, clsid, "Assembly"), *type = value_of(&r, clsid, "Type");
    HRESULT hr = assembly && type ? activate(assembly, type, iid, ppv) : REGDB_E_CLASSNOTREG;
    unload(&r);
    return hr;
}

HRESULT ProgIDFromCLSID(const GUID *clsid, uint16_t **progid)
{
    Registry r;
    load(&r);
    const char *v = value_of(&r, clsid, "ProgID");
    *progid = v ? wide(v, NULL, strlen(v) + 1) : NULL;
    unload(&r);
    return v ? S_OK : REGDB_E_CLASSNOTREG;
}

HRESULT CLSIDFromProgID(const uint16_t *progid, GUID *clsid)
{
    Registry r;
    HRESULT hr = CO_E_CLASSSTRING;
    load(&r);
    for (int i = 0; i < r.n && hr; i++)
    {
        const char *v = r.e[i].value;
        size_t k = 0;
        while (progid[k] && progid[k] == (unsigned char)v[k]) k++;
        if (!strcmp(r.e[i].name, "ProgID") && !progid[k] && !v[k]) { *clsid = r.e[i].key; hr = S_OK; }
    }
    unload(&r);
    return hr;
}
