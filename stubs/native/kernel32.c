/* Stand-in for kernel32's library loading under Mono (Linux): LoadLibrary("name.dll") opens
   libname.so from the folder this stand-in sits in, next to the other stand-ins; GetProcAddress
   and FreeLibrary are dlsym and dlclose. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>

void *LoadLibrary(const char *name)
{
    Dl_info self;
    char path[4096];
    const char *slash;
    int dirLength;

    if (!dladdr((void *)LoadLibrary, &self))
        return NULL;
    slash = strrchr(self.dli_fname, '/');
    dirLength = slash ? (int)(slash - self.dli_fname + 1) : 0;
    snprintf(path, sizeof path, "%.*slib%.*s.so", dirLength, self.dli_fname, (int)strcspn(name, "."), name);
    return dlopen(path, RTLD_NOW);
}

void *GetProcAddress(void *module, const char *procName)
{
    return dlsym(module, procName);
}

int FreeLibrary(void *module)
{
    return dlclose(module) == 0;
}
