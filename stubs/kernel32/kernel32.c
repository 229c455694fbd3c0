/*
 * Stand-in for the two kernel32 ini-file calls that Common.SettingIni makes through
 * DllImport("kernel32"); Mono on Linux loads this as libkernel32.so from the exe's folder.
 * Files are read as UTF-8 text of "[section]" lines and "key=value" lines.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <ctype.h>

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s)) s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1])) *--end = '\0';
    return s;
}

/* Looks up key in section; copies it to out (at most size bytes) and returns 1 when found. */
static int find_value(const char *section, const char *key, const char *path, char *out, int size)
{
    char line[4096], cur[1024] = "";
    FILE *f = fopen(path, "r");
    int found = 0;
    if (!f) return 0;
    while (!found && fgets(line, sizeof line, f)) {
        char *s = trim(line), *eq;
        if (strncmp(s, "\xEF\xBB\xBF", 3) == 0) s += 3;
        if (*s == '[') {
            char *close = strchr(s, ']');
            if (close) { *close = '\0'; snprintf(cur, sizeof cur, "%s", trim(s + 1)); }
        } else if (*s != ';' && (eq = strchr(s, '=')) != NULL) {
            *eq = '\0';
            if (strcasecmp(cur, section) == 0 && strcasecmp(trim(s), key) == 0) {
                char *v = trim(eq + 1);
                size_t n = strlen(v);
                if (n >= 2 && v[0] == '"' && v[n - 1] == '"') { v[n - 1] = '\0'; v++; }
                snprintf(out, size, "%s", v);
                found = 1;
            }
        }
    }
    fclose(f);
    return found;
}

int GetPrivateProfileString(const char *section, const char *key, const char *defVal,
                            char *retVal, int size, const char *filePath)
{
    if (size <= 0) return 0;
    if (!section || !key || !filePath || !find_value(section, key, filePath, retVal, size))
        snprintf(retVal, size, "%s", defVal ? defVal : "");
    return (int)strlen(retVal);
}

/* Replaces key's value in section, or adds the key (and the section) when missing. */
long WritePrivateProfileString(const char *section, const char *key, const char *val,
                               const char *filePath)
{
    char line[4096], cur[1024] = "", *text = NULL;
    size_t len = 0;
    int in_section = 0, done = 0;
    FILE *f, *mem = open_memstream(&text, &len);
    if (!section || !key || !filePath || !mem) return 0;
    f = fopen(filePath, "r");
    while (f && fgets(line, sizeof line, f)) {
        char copy[4096], *s, *eq;
        snprintf(copy, sizeof copy, "%s", line);
        s = trim(copy);
        if (*s == '[') {
            char *close = strchr(s, ']');
            if (in_section && !done && val) { fprintf(mem, "%s=%s\n", key, val); done = 1; }
            if (close) { *close = '\0'; snprintf(cur, sizeof cur, "%s", trim(s + 1)); }
            in_section = strcasecmp(cur, section) == 0;
        } else if (in_section && (eq = strchr(s, '=')) != NULL) {
            *eq = '\0';
            if (strcasecmp(trim(s), key) == 0) {
                if (val && !done) fprintf(mem, "%s=%s\n", key, val);
                done = 1;
                continue;
            }
        }
        fputs(line, mem);
        if (line[strlen(line) - 1] != '\n') fputc('\n', mem);
    }
    if (f) fclose(f);
    if (!done && val) {
        if (!in_section) fprintf(mem, "[%s]\n", section);
        fprintf(mem, "%s=%s\n", key, val);
    }
    fclose(mem);
    f = fopen(filePath, "w");
    if (f) { fwrite(text, 1, len, f); fclose(f); }
    free(text);
    return f != NULL;
}
