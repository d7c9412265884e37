/*
 * Stand-in for the one export of ole32 that the library needs under Mono: CoCreateInstance.
 * The native component cannot be had here, so this opens the stand-in assembly that lies beside
 * this library (Stubs.dll) in the calling thread's application domain, through Mono's embedding
 * API, and asks its factory for the class. It returns the factory's HRESULT: 0x80040154 (class
 * not registered) for a CLSID that the factory does not know.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>

extern void *mono_domain_get(void);
extern void *mono_domain_assembly_open(void *domain, const char *name);
extern void *mono_assembly_get_image(void *assembly);
extern void *mono_class_from_name(void *image, const char *name_space, const char *name);
extern void *mono_class_get_method_from_name(void *klass, const char *name, int param_count);
extern void *mono_runtime_invoke(void *method, void *obj, void **params, void **exc);
extern void *mono_object_unbox(void *obj);

#define E_FAIL ((int)0x80004005)
#define REGDB_E_CLASSNOTREG ((int)0x80040154)

typedef int (*QueryInterfaceFn)(void *self, const void *iid, void **ppv);
typedef unsigned int (*ReleaseFn)(void *self);

int CoCreateInstance(const void *clsid, void *outer, unsigned int context, const void *iid, void **ppv)
{
    Dl_info self;
    char path[4096];
    char *slash;
    void *assembly, *klass, *method, *result, *unknown = NULL, *exc = NULL;
    void *args[2];
    void **vtable;
    int hr;

    (void)outer;
    (void)context;
    *ppv = NULL;
    if (!dladdr((void *)CoCreateInstance, &self))
        return E_FAIL;
    snprintf(path, sizeof path, "%s", self.dli_fname);
    slash = strrchr(path, '/');
    snprintf(slash ? slash + 1 : path, sizeof path - (slash ? (size_t)(slash + 1 - path) : 0), "Stubs.dll");
    assembly = mono_domain_assembly_open(mono_domain_get(), path);
    if (!assembly)
        return REGDB_E_CLASSNOTREG;
    klass = mono_class_from_name(mono_assembly_get_image(assembly), "eldeVel.Stubs", "Factory");
    method = klass ? mono_class_get_method_from_name(klass, "CreateInstance", 2) : NULL;
    if (!method)
        return REGDB_E_CLASSNOTREG;

    args[0] = (void *)clsid;
    args[1] = &unknown;
    result = mono_runtime_invoke(method, NULL, args, &exc);
    if (exc || !result)
        return E_FAIL;
    hr = *(int *)mono_object_unbox(result);
    if (hr < 0)
        return hr;

    vtable = *(void ***)unknown;
    hr = ((QueryInterfaceFn)vtable[0])(unknown, iid, ppv);
    ((ReleaseFn)vtable[2])(unknown);
    return hr;
}
