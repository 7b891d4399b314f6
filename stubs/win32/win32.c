/*
 * STAND-IN for the Windows kernel32/user32 functions that the program declares with [DllImport].
 * Not Windows: a small Linux library that Mono loads through the dllmaps in Renbevia.exe.config and
 * SocketClientExe.exe.config (i:kernel32, i:user32 -> libwin32.so).
 *  - INI functions work for real on the named file (relative to the working folder, '\' read as '/').
 *  - Named mutexes hold across processes through a locked file in the temp folder.
 *  - RegisterWindowMessage keeps a real name-to-id table.
 *  - Functions that act on Windows windows answer as a plain stand-in: there is no Windows window
 *    system here, so no window is found and no message is delivered.
 */
#include <ctype.h>
#include <errno.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/file.h>
#include <unistd.h>

typedef int BOOL;
typedef void *HANDLE;

static __thread unsigned int last_error;

void SetLastError(unsigned int code) { last_error = code; }
unsigned int GetLastError(void) { return last_error; }

/* ---------------------------------------------------------------- INI files */

static char *path_of(const char *file)
{
    char *p = strdup(file ? file : "");
    for (char *c = p; *c; c++)
        if (*c == '\\') *c = '/';
    return p;
}

static char *read_all(const char *file)
{
    char *path = path_of(file);
    FILE *f = fopen(path, "rb");
    free(path);
    if (!f) return NULL;
    size_t cap = 4096, len = 0;
    char *buf = malloc(cap);
    size_t n;
    while ((n = fread(buf + len, 1, cap - len - 1, f)) > 0) {
        len += n;
        if (cap - len < 2) buf = realloc(buf, cap *= 2);
    }
    fclose(f);
    buf[len] = 0;
    return buf;
}

static void trim(const char **b, const char **e)
{
    while (*b < *e && isspace((unsigned char)**b)) (*b)++;
    while (*e > *b && isspace((unsigned char)(*e)[-1])) (*e)--;
}

static int same(const char *b, const char *e, const char *name)
{
    size_t n = strlen(name);
    return (size_t)(e - b) == n && strncasecmp(b, name, n) == 0;
}

/* Walks the lines of an INI text; calls back per line with its kind and trimmed parts. */
enum { L_OTHER, L_SECTION, L_KEY };
struct line { const char *start, *end, *nb, *ne, *vb, *ve; int kind; };

static const char *next_line(const char *p, struct line *l)
{
    if (!*p) return NULL;
    const char *e = p;
    while (*e && *e != '\n') e++;
    l->start = p;
    l->end = *e ? e + 1 : e;
    const char *b = p, *t = e;
    trim(&b, &t);
    l->kind = L_OTHER;
    if (b < t && *b == '[') {
        const char *c = memchr(b, ']', t - b);
        if (c) { l->kind = L_SECTION; l->nb = b + 1; l->ne = c; trim(&l->nb, &l->ne); }
    } else if (b < t && *b != ';' && *b != '#') {
        const char *eq = memchr(b, '=', t - b);
        if (eq) {
            l->kind = L_KEY;
            l->nb = b; l->ne = eq; trim(&l->nb, &l->ne);
            l->vb = eq + 1; l->ve = t; trim(&l->vb, &l->ve);
            if (l->ve - l->vb >= 2 && (*l->vb == '"' || *l->vb == '\'') && l->ve[-1] == *l->vb) { l->vb++; l->ve--; }
        }
    }
    return l->end;
}

/* Copies the value of section/key into out (malloc'd); NULL when absent. */
static char *ini_get(const char *file, const char *section, const char *key)
{
    char *text = read_all(file);
    if (!text) return NULL;
    char *found = NULL;
    int in = 0;
    struct line l;
    for (const char *p = text; (p = next_line(p, &l)) != NULL;) {
        if (l.kind == L_SECTION) in = same(l.nb, l.ne, section);
        else if (in && l.kind == L_KEY && same(l.nb, l.ne, key)) {
            found = strndup(l.vb, l.ve - l.vb);
            break;
        }
    }
    free(text);
    return found;
}

static unsigned int copy_out(char *ret, int size, const char *s, size_t len)
{
    if (!ret || size <= 0) return 0;
    if (len > (size_t)size - 1) len = size - 1;
    memcpy(ret, s, len);
    ret[len] = 0;
    return (unsigned int)len;
}

unsigned int GetPrivateProfileString(const char *section, const char *key, const char *def,
                                     char *ret, int size, const char *file)
{
    if (section && key) {
        char *v = ini_get(file, section, key);
        if (v) {
            unsigned int n = copy_out(ret, size, v, strlen(v));
            free(v);
            return n;
        }
    } else if (ret && size > 1) {
        /* key (or section) NULL: the names, each ended by NUL, the list by a second NUL. */
        char *text = read_all(file);
        size_t len = 0;
        int in = 0;
        struct line l;
        if (text)
            for (const char *p = text; (p = next_line(p, &l)) != NULL;) {
                const char *b = NULL, *e = NULL;
                if (!section && l.kind == L_SECTION) { b = l.nb; e = l.ne; }
                if (section && l.kind == L_SECTION) in = same(l.nb, l.ne, section);
                else if (section && in && l.kind == L_KEY) { b = l.nb; e = l.ne; }
                if (b && len + (e - b) + 2 <= (size_t)size) {
                    memcpy(ret + len, b, e - b);
                    len += e - b;
                    ret[len++] = 0;
                }
            }
        free(text);
        ret[len] = 0;
        return (unsigned int)(len ? len - 1 : 0);
    }
    return copy_out(ret, size, def ? def : "", def ? strlen(def) : 0);
}

int GetPrivateProfileInt(const char *section, const char *key, int def, const char *file)
{
    char *v = ini_get(file, section, key);
    if (!v) return def;
    char *end;
    long n = strtol(v, &end, 0);
    int r = end == v ? 0 : (int)n;
    free(v);
    return r;
}

/* key NULL removes the section, value NULL removes the key. Returns nonzero on success. */
long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    if (!section) return 0;
    char *text = read_all(file);
    if (!text) text = strdup("");
    size_t cap = strlen(text) + strlen(section) + (key ? strlen(key) : 0) + (value ? strlen(value) : 0) + 16;
    char *out = malloc(cap);
    size_t len = 0;
    int in = 0, seen = 0, done = 0;
    struct line l;
#define PUT(s, n) do { memcpy(out + len, (s), (n)); len += (n); } while (0)
    for (const char *p = text; (p = next_line(p, &l)) != NULL;) {
        if (l.kind == L_SECTION) {
            if (in && !done && key && value) { /* append the key at the end of its section */
                if (len && out[len - 1] != '\n') PUT("\n", 1);
                PUT(key, strlen(key)); PUT("=", 1); PUT(value, strlen(value)); PUT("\n", 1);
                done = 1;
            }
            in = same(l.nb, l.ne, section);
            if (in) seen = 1;
            if (in && !key) continue;
        } else if (in && !key) {
            continue;
        } else if (in && l.kind == L_KEY && same(l.nb, l.ne, key)) {
            if (value && !done) {
                PUT(key, strlen(key)); PUT("=", 1); PUT(value, strlen(value)); PUT("\n", 1);
            }
            done = 1;
            continue;
        }
        PUT(l.start, (size_t)(l.end - l.start));
    }
    if (key && value && !done) {
        if (len && out[len - 1] != '\n') PUT("\n", 1);
        if (!seen) { PUT("[", 1); PUT(section, strlen(section)); PUT("]\n", 2); }
        PUT(key, strlen(key)); PUT("=", 1); PUT(value, strlen(value)); PUT("\n", 1);
    }
#undef PUT
    free(text);
    char *path = path_of(file);
    FILE *f = fopen(path, "wb");
    free(path);
    if (!f) { free(out); return 0; }
    size_t w = fwrite(out, 1, len, f);
    fclose(f);
    free(out);
    return w == len;
}

/* ---------------------------------------------------------------- named mutexes */

#define ERROR_ALREADY_EXISTS 183
#define ERROR_FILE_NOT_FOUND 2

static char *mutex_path(const char *name)
{
    const char *dir = getenv("TMPDIR");
    if (!dir || !*dir) dir = "/tmp";
    char *p = malloc(strlen(dir) + strlen(name) + 32);
    sprintf(p, "%s/win32stub-mutex-", dir);
    char *q = p + strlen(p);
    for (const char *c = name; *c; c++) *q++ = (*c == '/' || *c == '\\') ? '_' : *c;
    strcpy(q, ".lock");
    return p;
}

/* A handle is the descriptor that holds the lock, plus one (so that 0 stays "no handle"). */
HANDLE CreateMutex(void *attributes, BOOL initialOwner, const char *name)
{
    (void)attributes; (void)initialOwner;
    if (!name) return (HANDLE)(intptr_t)(open("/dev/null", O_RDONLY) + 1);
    char *path = mutex_path(name);
    int fd = open(path, O_RDWR | O_CREAT | O_CLOEXEC, 0666);
    free(path);
    if (fd < 0) return NULL;
    if (flock(fd, LOCK_EX | LOCK_NB) != 0) {
        SetLastError(ERROR_ALREADY_EXISTS);   /* another holder: the mutex already exists */
        return (HANDLE)(intptr_t)(fd + 1);
    }
    SetLastError(0);
    return (HANDLE)(intptr_t)(fd + 1);
}

HANDLE OpenMutex(unsigned int access, BOOL inherit, const char *name)
{
    (void)access; (void)inherit;
    if (!name) return NULL;
    char *path = mutex_path(name);
    int fd = open(path, O_RDWR | O_CLOEXEC);
    free(path);
    if (fd < 0) { SetLastError(ERROR_FILE_NOT_FOUND); return NULL; }
    if (flock(fd, LOCK_EX | LOCK_NB) == 0) {  /* nobody holds it: no such mutex */
        flock(fd, LOCK_UN);
        close(fd);
        SetLastError(ERROR_FILE_NOT_FOUND);
        return NULL;
    }
    return (HANDLE)(intptr_t)(fd + 1);
}

BOOL CloseHandle(HANDLE h)
{
    return h && close((int)(intptr_t)h - 1) == 0;
}

/* ---------------------------------------------------------------- window messages */

struct msg { char *name; unsigned int id; };
static struct msg *messages;
static size_t message_count;

/* Ids in 0xC000..0xFFFF as on Windows, from a hash of the name so other processes agree. */
unsigned int RegisterWindowMessage(const char *name)
{
    if (!name || !*name) return 0;
    for (size_t i = 0; i < message_count; i++)
        if (strcasecmp(messages[i].name, name) == 0) return messages[i].id;
    unsigned int h = 2166136261u;
    for (const char *c = name; *c; c++) h = (h ^ (unsigned char)tolower((unsigned char)*c)) * 16777619u;
    unsigned int id = 0xC000 + h % 0x4000;
    for (int taken = 1; taken;) {
        taken = 0;
        for (size_t i = 0; i < message_count; i++)
            if (messages[i].id == id) { id = 0xC000 + (id - 0xC000 + 1) % 0x4000; taken = 1; }
    }
    messages = realloc(messages, (message_count + 1) * sizeof *messages);
    messages[message_count].name = strdup(name);
    messages[message_count].id = id;
    return messages[message_count++].id;
}

/* No Windows window system: nothing to deliver to, no window to find or to act on. */
intptr_t SendMessage(void *hwnd, int msg, intptr_t wParam, intptr_t lParam) { (void)hwnd; (void)msg; (void)wParam; (void)lParam; return 0; }
BOOL PostMessage(void *hwnd, int msg, intptr_t wParam, intptr_t lParam) { (void)hwnd; (void)msg; (void)wParam; (void)lParam; return 1; }
BOOL ReleaseCapture(void) { return 1; }
int SetClassLong(void *hwnd, int index, int value) { (void)hwnd; (void)index; (void)value; return 0; }
int GetClassLong(void *hwnd, int index) { (void)hwnd; (void)index; return 0; }
void SwitchToThisWindow(void *hwnd, BOOL altTab) { (void)hwnd; (void)altTab; }
int ShowWindow(void *hwnd, int how) { (void)hwnd; (void)how; return 0; }
BOOL EnumWindows(void *callback, unsigned int lParam) { (void)callback; (void)lParam; return 1; }
void *GetParent(void *hwnd) { (void)hwnd; return NULL; }
unsigned int GetWindowThreadProcessId(void *hwnd, unsigned int *pid) { (void)hwnd; if (pid) *pid = 0; return 0; }
BOOL IsWindow(void *hwnd) { (void)hwnd; return 0; }
