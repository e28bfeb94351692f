/*
 * Stand-in for the part of the Windows file API (kernel32) that 001's NTFSFile calls: CreateFile, GetFileSize,
 * ReadFile and WriteFile on a named NTFS alternate data stream, addressed "file:stream". Linux keeps such named
 * data beside a file's contents as extended attributes, so the stream "file:stream" is the attribute
 * "user.stream" of the file: like a stream it is not listed as a file of its own and goes with the file when the
 * file is renamed or deleted; unlike a stream on NTFS, it is not carried by a copy (Mono's File.Copy copies the
 * contents only). Mono loads this library for kernel32 through the dllmap in
 * Galdevia.CCR.CustomReporting.BusinessLogic.dll.config; 001's project file compiles it with gcc.
 *
 * The handle is closed by Mono's SafeFileHandle, which closes only file descriptors that Mono's own file layer
 * opened. So CreateFile opens the file through that layer (System.IO.MonoIO.Open, the call FileStream makes,
 * reached by Mono's embedding API): the handle is that descriptor, and the stream name and position of each
 * handle are kept here by descriptor. Windows' creation dispositions have the numbers of .NET's FileMode, and
 * Mono's error codes are Windows error codes; they are left as the last error (errno, which Mono reads).
 * NTFSFile opens a stream with CREATE_ALWAYS (it is created empty, and the file if missing) or OPEN_EXISTING.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/xattr.h>

#define OPEN_EXISTING 3
#define FILE_MODE_OPEN 3
#define FILE_MODE_OPEN_OR_CREATE 4
#define FILE_ACCESS_READ 1
#define FILE_SHARE_ALL 7
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_FUNCTION 1
#define INVALID_HANDLE_VALUE ((intptr_t)-1)
#define INVALID_FILE_SIZE 0xFFFFFFFFu

typedef void *(*ptr_fn)(void);
typedef void *(*class_from_name_fn)(void *image, const char *name_space, const char *name);
typedef void *(*method_desc_new_fn)(const char *name, int include_namespace);
typedef void *(*desc_search_fn)(void *desc, void *klass);
typedef void *(*string_new_fn)(void *domain, const char *text);
typedef void *(*runtime_invoke_fn)(void *method, void *obj, void **params, void **exc);
typedef void *(*unbox_fn)(void *obj);

struct stream
{
    char name[256];
    size_t position;
};

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static struct stream *streams;
static int streamCount;

static void *mono(const char *name)
{
    return dlsym(RTLD_DEFAULT, name);
}

/* System.IO.MonoIO's method of that signature. */
static void *monoio(const char *signature)
{
    char desc[256];
    void *klass = ((class_from_name_fn)mono("mono_class_from_name"))(((ptr_fn)mono("mono_get_corlib"))(),
                                                                    "System.IO", "MonoIO");

    snprintf(desc, sizeof desc, "System.IO.MonoIO:%s", signature);
    return ((desc_search_fn)mono("mono_method_desc_search_in_class"))(
        ((method_desc_new_fn)mono("mono_method_desc_new"))(desc, 1), klass);
}

static struct stream *find(intptr_t file)
{
    return file >= 0 && file < streamCount ? &streams[file] : NULL;
}

intptr_t CreateFile(const char *fileName, uint32_t desiredAccess, uint32_t shareMode, void *securityAttributes,
                    uint32_t creationDisposition, uint32_t flagsAndAttributes, void *templateFile)
{
    static void *openMethod, *closeMethod;
    const char *colon = strrchr(fileName, ':');
    char path[4096], name[256];
    int32_t mode = creationDisposition == OPEN_EXISTING ? FILE_MODE_OPEN : FILE_MODE_OPEN_OR_CREATE;
    int32_t access = FILE_ACCESS_READ, share = FILE_SHARE_ALL, options = 0, error = 0;
    void *args[6], *exc = NULL, *result;
    intptr_t file;

    if (!colon || colon - fileName >= (long)sizeof path ||
        snprintf(name, sizeof name, "user.%s", colon + 1) >= (int)sizeof name)
    {
        errno = ERROR_INVALID_FUNCTION;
        return INVALID_HANDLE_VALUE;
    }
    memcpy(path, fileName, colon - fileName);
    path[colon - fileName] = 0;
    if (!openMethod)
    {
        openMethod = monoio("Open(string,System.IO.FileMode,System.IO.FileAccess,System.IO.FileShare,"
                      "System.IO.FileOptions,System.IO.MonoIOError&)");
        closeMethod = monoio("Close(intptr,System.IO.MonoIOError&)");
    }
    args[0] = ((string_new_fn)mono("mono_string_new"))(((ptr_fn)mono("mono_domain_get"))(), path);
    args[1] = &mode;
    args[2] = &access;
    args[3] = &share;
    args[4] = &options;
    args[5] = &error;
    result = ((runtime_invoke_fn)mono("mono_runtime_invoke"))(openMethod, NULL, args, &exc);
    if (exc || !result)
    {
        errno = ERROR_INVALID_FUNCTION;
        return INVALID_HANDLE_VALUE;
    }
    file = *(intptr_t *)((unbox_fn)mono("mono_object_unbox"))(result);
    if (file == INVALID_HANDLE_VALUE)
    {
        errno = error;
        return INVALID_HANDLE_VALUE;
    }

    if (creationDisposition == OPEN_EXISTING ? fgetxattr((int)file, name, NULL, 0) < 0
                                             : fsetxattr((int)file, name, "", 0, 0) < 0)
    {
        error = errno == ENODATA ? ERROR_FILE_NOT_FOUND : errno;
        args[0] = &file;
        args[1] = &options;
        ((runtime_invoke_fn)mono("mono_runtime_invoke"))(closeMethod, NULL, args, &exc);
        errno = error;
        return INVALID_HANDLE_VALUE;
    }

    pthread_mutex_lock(&lock);
    if (file >= streamCount)
    {
        streams = realloc(streams, (file + 1) * sizeof *streams);
        memset(streams + streamCount, 0, (file + 1 - streamCount) * sizeof *streams);
        streamCount = file + 1;
    }
    strcpy(streams[file].name, name);
    streams[file].position = 0;
    pthread_mutex_unlock(&lock);
    return file;
}

uint32_t GetFileSize(intptr_t file, uint32_t *fileSizeHigh)
{
    ssize_t size;

    pthread_mutex_lock(&lock);
    size = find(file) ? fgetxattr((int)file, find(file)->name, NULL, 0) : -1;
    pthread_mutex_unlock(&lock);
    if (size < 0)
        return INVALID_FILE_SIZE;
    if (fileSizeHigh)
        *fileSizeHigh = 0;
    return (uint32_t)size;
}

/* The stream's whole value, in a buffer of at least minimum bytes (zeroed past the value). */
static char *value(intptr_t file, const char *name, size_t minimum, ssize_t *size)
{
    char *data;

    *size = fgetxattr((int)file, name, NULL, 0);
    if (*size < 0)
        return NULL;
    data = calloc(1, (size_t)*size > minimum ? (size_t)*size : minimum + 1);
    if (data && *size > 0)
        *size = fgetxattr((int)file, name, data, *size);
    return data;
}

int ReadFile(intptr_t file, void *buffer, uint32_t count, uint32_t *bytesRead, void *overlapped)
{
    struct stream *stream;
    ssize_t size = -1;
    char *data = NULL;

    *bytesRead = 0;
    pthread_mutex_lock(&lock);
    stream = find(file);
    if (stream && (data = value(file, stream->name, 0, &size)) && size >= 0 && (size_t)size > stream->position)
    {
        *bytesRead = (size_t)size - stream->position < count ? (uint32_t)(size - stream->position) : count;
        memcpy(buffer, data + stream->position, *bytesRead);
        stream->position += *bytesRead;
    }
    pthread_mutex_unlock(&lock);
    free(data);
    return size >= 0;
}

int WriteFile(intptr_t file, const void *buffer, uint32_t count, uint32_t *bytesWritten, void *overlapped)
{
    struct stream *stream;
    ssize_t size = -1;
    char *data = NULL;
    int done = 0;

    *bytesWritten = 0;
    pthread_mutex_lock(&lock);
    stream = find(file);
    if (stream && (data = value(file, stream->name, stream->position + count, &size)) && size >= 0)
    {
        memcpy(data + stream->position, buffer, count);
        if (stream->position + count > (size_t)size)
            size = stream->position + count;
        done = fsetxattr((int)file, stream->name, data, size, 0) == 0;
        if (done)
        {
            *bytesWritten = count;
            stream->position += count;
        }
    }
    pthread_mutex_unlock(&lock);
    free(data);
    return done;
}
