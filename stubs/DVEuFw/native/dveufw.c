/*
 * Stand-in for the native currency libraries DvEuFwKurse004.dll, DvEuFwTabelle004.dll and DvEuFwDialoge004.dll
 * (other components of the product whose source is not here), built for Mono as libDvEuFwKurse004.so,
 * libDvEuFwTabelle004.so and libDvEuFwDialoge004.so (-DDVEUFW_KURSE / -DDVEUFW_TABELLE / -DDVEUFW_DIALOGE).
 *
 * Each exported function has the signature the callers' DllImports declare and forwards its arguments unchanged to
 * the managed implementation in Torderel.Interop.DVEuFwWkMain003 (class NativeExports), so the conversions, the
 * currency/rate table and the calculator dialog are the same ones the COM classes of that assembly use. The managed
 * entry points are found once through Mono's embedding API of the running process: the assembly is taken from the
 * calling domain if loaded there, else opened from the folder this library lies in.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>

typedef void *(*fn_ptr)(void);

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

#define ASSEMBLY_NAME "Torderel.Interop.DVEuFwWkMain003"

static void *mono_fn(const char *name)
{
    void *f = dlsym(RTLD_DEFAULT, name);
    if (f == NULL) {
        fprintf(stderr, "DvEuFw stand-in: %s not found (not running under Mono?)\n", name);
        abort();
    }
    return f;
}

/* Asks NativeExports.GetEntryPoint(name) for the function pointer of the managed implementation. */
static void *resolve(const char *name)
{
    void *(*domain_get)(void) = mono_fn("mono_domain_get");
    void *(*thread_attach)(void *) = mono_fn("mono_thread_attach");
    void *(*name_new)(const char *) = mono_fn("mono_assembly_name_new");
    void *(*loaded)(void *) = mono_fn("mono_assembly_loaded");
    void *(*domain_open)(void *, const char *) = mono_fn("mono_domain_assembly_open");
    void *(*get_image)(void *) = mono_fn("mono_assembly_get_image");
    void *(*class_from_name)(void *, const char *, const char *) = mono_fn("mono_class_from_name");
    void *(*method_from_name)(void *, const char *, int) = mono_fn("mono_class_get_method_from_name");
    void *(*string_new)(void *, const char *) = mono_fn("mono_string_new");
    void *(*runtime_invoke)(void *, void *, void **, void **) = mono_fn("mono_runtime_invoke");
    void *(*unbox)(void *) = mono_fn("mono_object_unbox");

    pthread_mutex_lock(&lock);
    void *domain = domain_get();
    thread_attach(domain);
    void *assembly = loaded(name_new(ASSEMBLY_NAME));
    if (assembly == NULL) {
        Dl_info info;
        char path[4096];
        dladdr((void *)resolve, &info);
        snprintf(path, sizeof path, "%s", info.dli_fname);
        char *slash = strrchr(path, '/');
        snprintf(slash ? slash + 1 : path, sizeof path - (slash ? (size_t)(slash + 1 - path) : 0), "%s.dll", ASSEMBLY_NAME);
        assembly = domain_open(domain, path);
    }
    if (assembly == NULL) {
        fprintf(stderr, "DvEuFw stand-in: %s.dll not found\n", ASSEMBLY_NAME);
        abort();
    }
    void *klass = class_from_name(get_image(assembly), ASSEMBLY_NAME, "NativeExports");
    void *method = klass ? method_from_name(klass, "GetEntryPoint", 1) : NULL;
    if (method == NULL) {
        fprintf(stderr, "DvEuFw stand-in: NativeExports.GetEntryPoint missing\n");
        abort();
    }
    void *args[1] = { string_new(domain, name) };
    void *exc = NULL;
    void *result = runtime_invoke(method, NULL, args, &exc);
    pthread_mutex_unlock(&lock);
    if (exc != NULL || result == NULL) {
        fprintf(stderr, "DvEuFw stand-in: no managed entry point %s\n", name);
        abort();
    }
    return *(void **)unbox(result);
}

#define FORWARD(ret, name, params, args)                     \
    ret name params                                          \
    {                                                        \
        static ret (*impl) params;                           \
        if (impl == NULL)                                    \
            impl = (ret (*) params)resolve(#name);           \
        return impl args;                                    \
    }

#define FORWARD_VOID(name, params, args)                     \
    void name params                                         \
    {                                                        \
        static void (*impl) params;                          \
        if (impl == NULL)                                    \
            impl = (void (*) params)resolve(#name);          \
        impl args;                                           \
    }

typedef int16_t s16;
typedef const char *str;

/* Mono marshals a System.Decimal declared as [MarshalAs(UnmanagedType.Currency)] as its own 16-byte value (not as
 * an 8-byte OLE CURRENCY), by value in two registers and by reference as a pointer to it; the stand-in only passes
 * it on, the managed side reads it with the same marshalling. A BOOL travels as a 32-bit integer. */
typedef struct { uint64_t w0, w1; } mono_decimal;

#ifdef DVEUFW_KURSE
FORWARD(double, curFwChange,
        (str ziel, str quelle, mono_decimal betrag, double kurs, s16 notierung, s16 day, s16 month, s16 year, s16 digits, s16 rtype, void *info),
        (ziel, quelle, betrag, kurs, notierung, day, month, year, digits, rtype, info))
FORWARD(int32_t, FwIsEWUWaehrung, (str wkz, s16 day, s16 month, s16 year, s16 *error), (wkz, day, month, year, error))
FORWARD(double, FwdblGetEuroKurs, (str wkz, s16 day, s16 month, s16 year, s16 *error), (wkz, day, month, year, error))
FORWARD(char *, FwszGetEuroKurs, (str wkz, s16 day, s16 month, s16 year, s16 aufbereitung, s16 *error),
        (wkz, day, month, year, aufbereitung, error))
FORWARD(s16, FastFwInitAllInstances, (void), ())
FORWARD(s16, FastFwInit,
        (str ziel, str quelle, double kurs, s16 notierung, s16 day, s16 month, s16 year, s16 digits, s16 rtype, s16 *instance),
        (ziel, quelle, kurs, notierung, day, month, year, digits, rtype, instance))
FORWARD(s16, GetNewFwInstance, (s16 *instance), (instance))
FORWARD(s16, ReleaseFwInstance, (s16 *instance), (instance))
FORWARD(int32_t, FwUmrMoeglich, (str ziel, str quelle, s16 day, s16 month, s16 year, s16 *error), (ziel, quelle, day, month, year, error))
FORWARD(int32_t, FwKursNoetig, (str ziel, str quelle, s16 day, s16 month, s16 year, s16 *error), (ziel, quelle, day, month, year, error))
FORWARD(s16, curFastFwChange, (mono_decimal *betrag, s16 *instance), (betrag, instance))
#endif

#ifdef DVEUFW_TABELLE
FORWARD(s16, KtGetAnzahl, (str isokey, s16 day, s16 month, s16 year, char **result, int64_t *length),
        (isokey, day, month, year, result, length))
#endif

#ifdef DVEUFW_DIALOGE
FORWARD_VOID(FwDialogpro,
             (str betrag, str wkz, str altw, str basisw, str kurs, s16 notierung, s16 day, s16 month, s16 year, void *rueckgabe, void *oberflaeche),
             (betrag, wkz, altw, basisw, kurs, notierung, day, month, year, rueckgabe, oberflaeche))
#endif
