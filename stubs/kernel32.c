/*
 * Stand-in for the two Windows kernel32 calls the program makes (GetPrivateProfileString and
 * WritePrivateProfileString), so Mono finds "kernel32" on Linux. Reads and writes a plain INI
 * file; backslashes in the path become slashes.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAXLINES 512
#define LINELEN 1024

static void fix_path(const char *in, char *out, size_t n)
{
    size_t i;
    for (i = 0; in[i] && i + 1 < n; i++)
        out[i] = in[i] == '\\' ? '/' : in[i];
    out[i] = 0;
}

static char *trim(char *s)
{
    char *e;
    while (*s == ' ' || *s == '\t') s++;
    e = s + strlen(s);
    while (e > s && (e[-1] == '\n' || e[-1] == '\r' || e[-1] == ' ' || e[-1] == '\t')) *--e = 0;
    return s;
}

/* Reads the file into lines; returns the count. */
static int load(const char *path, char lines[][LINELEN])
{
    int n = 0;
    FILE *f = fopen(path, "r");
    if (!f) return 0;
    while (n < MAXLINES && fgets(lines[n], LINELEN, f)) {
        char *t = trim(lines[n]);
        memmove(lines[n], t, strlen(t) + 1);
        n++;
    }
    fclose(f);
    return n;
}

/* Index of the key's line inside [section], or -1; *end gets the line after the section. */
static int find(char lines[][LINELEN], int n, const char *section, const char *key, int *sec, int *end)
{
    int i, in = 0;
    *sec = -1; *end = n;
    for (i = 0; i < n; i++) {
        if (lines[i][0] == '[') {
            if (in) { *end = i; return -1; }
            if (strncmp(lines[i] + 1, section, strlen(section)) == 0 && lines[i][1 + strlen(section)] == ']') {
                in = 1; *sec = i;
            }
        } else if (in) {
            char *eq = strchr(lines[i], '=');
            if (eq && (size_t)(eq - lines[i]) == strlen(key) && strncmp(lines[i], key, strlen(key)) == 0)
                return i;
        }
    }
    return -1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *file)
{
    static char lines[MAXLINES][LINELEN];
    char path[4096];
    const char *val = def ? def : "";
    int sec, end, i, n;
    fix_path(file, path, sizeof path);
    n = load(path, lines);
    i = find(lines, n, section, key, &sec, &end);
    if (i >= 0) val = strchr(lines[i], '=') + 1;
    if (size <= 0) return 0;
    strncpy(ret, val, size - 1);
    ret[size - 1] = 0;
    return (int)strlen(ret);
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *file)
{
    static char lines[MAXLINES][LINELEN];
    char path[4096];
    int sec, end, i, n;
    FILE *f;
    fix_path(file, path, sizeof path);
    n = load(path, lines);
    i = find(lines, n, section, key, &sec, &end);
    if (i >= 0) {
        snprintf(lines[i], LINELEN, "%s=%s", key, val);
    } else if (n + 2 <= MAXLINES) {
        if (sec < 0) {
            snprintf(lines[n++], LINELEN, "[%s]", section);
            end = n;
        }
        memmove(lines[end + 1], lines[end], (size_t)(n - end) * LINELEN);
        snprintf(lines[end], LINELEN, "%s=%s", key, val);
        n++;
    }
    f = fopen(path, "w");
    if (!f) return 0;
    for (i = 0; i < n; i++) fprintf(f, "%s\n", lines[i]);
    fclose(f);
    return 1;
}
