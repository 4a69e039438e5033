/*
 * Stand-in for the Windows API (kernel32) on Linux/Mono: the profile (INI) functions that
 * OprateIniHelper calls, and _lopen/CloseHandle used by the Word helper to test whether a file
 * can be opened. Built with gcc into libkernel32.so, which is placed beside the program's
 * assemblies, where Mono finds it for DllImport("kernel32").
 */
#include <fcntl.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

static char *read_all(const char *path, long *len)
{
    FILE *f = fopen(path, "rb");
    char *buf;
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    *len = ftell(f);
    fseek(f, 0, SEEK_SET);
    buf = malloc(*len + 1);
    if (fread(buf, 1, *len, f) != (size_t)*len)
        *len = 0;
    buf[*len] = 0;
    fclose(f);
    return buf;
}

/* Trims spaces (and a trailing CR) from [*s, *e). */
static void trim(const char **s, const char **e)
{
    while (*s < *e && (**s == ' ' || **s == '\t'))
        (*s)++;
    while (*e > *s && ((*e)[-1] == ' ' || (*e)[-1] == '\t' || (*e)[-1] == '\r'))
        (*e)--;
}

static int same(const char *s, const char *e, const char *name)
{
    size_t n = strlen(name);
    return (size_t)(e - s) == n && strncasecmp(s, name, n) == 0;
}

/*
 * Finds key in section. Returns 1 when found, with the value span and the line span;
 * *sec_end is set to where the section ends (insertion point), or NULL when the section is missing.
 */
static int find_key(const char *buf, const char *section, const char *key,
                    const char **vs, const char **ve, const char **ls, const char **le, const char **sec_end)
{
    const char *p = buf;
    int in_sec = 0;
    *sec_end = NULL;
    while (*p)
    {
        const char *line = p, *eol = strchr(p, '\n'), *s, *e;
        const char *next = eol ? eol + 1 : p + strlen(p);
        s = line;
        e = eol ? eol : next;
        trim(&s, &e);
        if (s < e && *s == '[')
        {
            const char *rs = s + 1, *re = e;
            if (re > rs && re[-1] == ']')
                re--;
            trim(&rs, &re);
            if (in_sec)
                return 0;
            in_sec = same(rs, re, section);
            if (in_sec)
                *sec_end = next;
        }
        else if (in_sec && s < e)
        {
            const char *eq = memchr(s, '=', e - s);
            if (eq)
            {
                const char *ks = s, *ke = eq, *v1 = eq + 1, *v2 = e;
                trim(&ks, &ke);
                trim(&v1, &v2);
                if (same(ks, ke, key))
                {
                    *vs = v1;
                    *ve = v2;
                    *ls = line;
                    *le = next;
                    return 1;
                }
            }
            *sec_end = next;
        }
        p = next;
    }
    return 0;
}

long GetPrivateProfileString(const char *section, const char *key, const char *def,
                             char *ret, int size, const char *path)
{
    long len = 0, n;
    const char *vs, *ve, *ls, *le, *se;
    const char *src = def ? def : "";
    char *buf = read_all(path, &len);
    if (size <= 0)
        return 0;
    if (buf && section && key && find_key(buf, section, key, &vs, &ve, &ls, &le, &se))
    {
        n = ve - vs;
        if (n > size - 1)
            n = size - 1;
        memcpy(ret, vs, n);
        ret[n] = 0;
    }
    else
    {
        strncpy(ret, src, size - 1);
        ret[size - 1] = 0;
        n = strlen(ret);
    }
    free(buf);
    return n;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *path)
{
    long len = 0;
    const char *vs, *ve, *ls, *le, *se;
    char *buf = read_all(path, &len);
    FILE *f;
    if (!section || !key)
    {
        free(buf);
        return 0;
    }
    if (!buf)
    {
        buf = calloc(1, 1);
        len = 0;
    }
    f = fopen(path, "wb");
    if (!f)
    {
        free(buf);
        return 0;
    }
    if (find_key(buf, section, key, &vs, &ve, &ls, &le, &se))
    {
        fwrite(buf, 1, ls - buf, f);
        if (val)
            fprintf(f, "%s=%s\n", key, val);
        fwrite(le, 1, len - (le - buf), f);
    }
    else if (se)
    {
        fwrite(buf, 1, se - buf, f);
        if (se > buf && se[-1] != '\n')
            fputc('\n', f);
        if (val)
            fprintf(f, "%s=%s\n", key, val);
        fwrite(se, 1, len - (se - buf), f);
    }
    else
    {
        fwrite(buf, 1, len, f);
        if (len > 0 && buf[len - 1] != '\n')
            fputc('\n', f);
        if (val)
            fprintf(f, "[%s]\n%s=%s\n", section, key, val);
    }
    fclose(f);
    free(buf);
    return 1;
}

long _lopen(const char *path, int mode)
{
    int fd = open(path, (mode & 3) == 2 ? O_RDWR : (mode & 3) == 1 ? O_WRONLY : O_RDONLY);
    return fd;
}

int CloseHandle(long handle)
{
    return close((int)handle) == 0;
}
