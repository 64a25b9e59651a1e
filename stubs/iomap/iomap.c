/*
 * Stand-in for Mono's removed MONO_IOMAP: Debian's Mono 6.8 no longer maps Windows paths, so the
 * program's backslash paths ("Database\Template\project.ecp", "Resources\Pics\...") would name
 * files that don't exist. Preloaded into mono (LD_PRELOAD, see test.sh and the README's start
 * command), it turns every '\' of a path handed to these file calls into '/' before the call.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <fcntl.h>
#include <stdarg.h>
#include <stdio.h>
#include <string.h>
#include <sys/stat.h>
#include <dirent.h>

#define MAPPED(p) char buf_##p[4096]; p = map_path(p, buf_##p)

static const char *map_path(const char *path, char *buf)
{
    if (path == NULL || strchr(path, '\\') == NULL || strlen(path) >= 4096)
        return path;
    strcpy(buf, path);
    for (char *c = buf; *c; c++)
        if (*c == '\\')
            *c = '/';
    return buf;
}

#define NEXT(name) static __typeof__(name) *real; if (!real) real = dlsym(RTLD_NEXT, #name)

int open(const char *path, int flags, ...)
{
    va_list ap; va_start(ap, flags); mode_t mode = va_arg(ap, mode_t); va_end(ap);
    NEXT(open); MAPPED(path); return real(path, flags, mode);
}
int open64(const char *path, int flags, ...)
{
    va_list ap; va_start(ap, flags); mode_t mode = va_arg(ap, mode_t); va_end(ap);
    NEXT(open64); MAPPED(path); return real(path, flags, mode);
}
int openat(int dirfd, const char *path, int flags, ...)
{
    va_list ap; va_start(ap, flags); mode_t mode = va_arg(ap, mode_t); va_end(ap);
    NEXT(openat); MAPPED(path); return real(dirfd, path, flags, mode);
}
FILE *fopen(const char *path, const char *mode) { NEXT(fopen); MAPPED(path); return real(path, mode); }
FILE *fopen64(const char *path, const char *mode) { NEXT(fopen64); MAPPED(path); return real(path, mode); }
int stat(const char *path, struct stat *st) { NEXT(stat); MAPPED(path); return real(path, st); }
int lstat(const char *path, struct stat *st) { NEXT(lstat); MAPPED(path); return real(path, st); }
int stat64(const char *path, struct stat64 *st) { NEXT(stat64); MAPPED(path); return real(path, st); }
int lstat64(const char *path, struct stat64 *st) { NEXT(lstat64); MAPPED(path); return real(path, st); }
int access(const char *path, int mode) { NEXT(access); MAPPED(path); return real(path, mode); }
/* Mono makes the parents that it sees, split at '/' only: a mapped path makes its own. */
int mkdir(const char *path, mode_t mode)
{
    NEXT(mkdir);
    const char *orig = path;
    MAPPED(path);
    if (path != orig)
        for (char *c = buf_path + 1; *c; c++)
            if (*c == '/') { *c = '\0'; real(buf_path, mode); *c = '/'; }
    return real(path, mode);
}
int rmdir(const char *path) { NEXT(rmdir); MAPPED(path); return real(path); }
int unlink(const char *path) { NEXT(unlink); MAPPED(path); return real(path); }
int chmod(const char *path, mode_t mode) { NEXT(chmod); MAPPED(path); return real(path, mode); }
int rename(const char *from, const char *to) { NEXT(rename); MAPPED(from); MAPPED(to); return real(from, to); }
int link(const char *from, const char *to) { NEXT(link); MAPPED(from); MAPPED(to); return real(from, to); }
DIR *opendir(const char *path) { NEXT(opendir); MAPPED(path); return real(path); }
char *realpath(const char *path, char *resolved) { NEXT(realpath); MAPPED(path); return real(path, resolved); }
