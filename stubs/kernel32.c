/*
 * Stand-in for three functions of Windows' KERNEL32.DLL that MainForm calls:
 * GetPrivateProfileString, GetPrivateProfileInt and WritePrivateProfileString, which read and
 * write ini files. Built into libkernel32.so beside the exe; DK2BananaEditor.exe.config maps
 * kernel32.dll to it. Strings come in as UTF-8.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* The whole file, NUL-terminated, or NULL when it can't be read. */
static char *read_file(const char *file)
{
	FILE *f = fopen(file, "rb");
	char *text;
	long len;
	if (f == NULL)
		return NULL;
	fseek(f, 0, SEEK_END);
	len = ftell(f);
	fseek(f, 0, SEEK_SET);
	text = malloc(len + 1);
	if (text != NULL)
		text[fread(text, 1, len, f)] = '\0';
	fclose(f);
	return text;
}

static char *trim(char *s)
{
	char *e;
	while (isspace((unsigned char)*s))
		s++;
	e = s + strlen(s);
	while (e > s && isspace((unsigned char)e[-1]))
		e--;
	*e = '\0';
	return s;
}

/*
 * Looks at one line (copied into line and cut up there): a section header sets *in to whether
 * it is section and returns 1; the line of key inside the section returns 2 with its value in
 * *value; any other line returns 0.
 */
static int parse_line(char *line, const char *section, const char *key, int *in, char **value)
{
	char *s = trim(line), *end;
	if (*s == '[' && (end = strchr(s, ']')) != NULL) {
		*end = '\0';
		*in = strcasecmp(trim(s + 1), section) == 0;
		return 1;
	}
	if (*in && (end = strchr(s, '=')) != NULL) {
		*end = '\0';
		if (strcasecmp(trim(s), key) == 0) {
			*value = trim(end + 1);
			return 2;
		}
	}
	return 0;
}

unsigned int GetPrivateProfileString(const char *section, const char *key, const char *def,
	char *buffer, unsigned int size, const char *file)
{
	char *text = read_file(file), *p, *next, *value = NULL;
	const char *result = def != NULL ? def : "";
	int in = 0;
	size_t len;
	for (p = text; p != NULL && *p != '\0'; p = next) {
		next = strchr(p, '\n');
		next = next != NULL ? next + 1 : p + strlen(p);
		if (next[-1] == '\n')
			next[-1] = '\0';
		if (parse_line(p, section, key, &in, &value) == 2) {
			result = value;
			break;
		}
	}
	len = strlen(result);
	if (size == 0)
		len = 0;
	else if (len > size - 1)
		len = size - 1;
	if (size > 0) {
		memcpy(buffer, result, len);
		buffer[len] = '\0';
	}
	free(text);
	return (unsigned int)len;
}

unsigned int GetPrivateProfileInt(const char *section, const char *key, int def, const char *file)
{
	char value[64];
	if (GetPrivateProfileString(section, key, "", value, sizeof value, file) == 0)
		return (unsigned int)def;
	return (unsigned int)strtol(value, NULL, 10);
}

/* Writes the line from p to next, ending it with a newline where the file's last line had none. */
static void put_line(FILE *f, const char *p, const char *next)
{
	fwrite(p, 1, next - p, f);
	if (next > p && next[-1] != '\n')
		fputc('\n', f);
}

unsigned int WritePrivateProfileString(const char *section, const char *key, const char *value,
	const char *file)
{
	char *text = read_file(file), *p, *next, *line, *old, *blank = NULL;
	int in = 0, was_in, done = 0, kind, empty;
	FILE *f = fopen(file, "wb");
	if (f == NULL) {
		free(text);
		return 0;
	}
	for (p = text; p != NULL && *p != '\0'; p = next) {
		next = strchr(p, '\n');
		next = next != NULL ? next + 1 : p + strlen(p);
		line = malloc(next - p + 1);
		memcpy(line, p, next - p);
		line[next - p] = '\0';
		empty = *trim(line) == '\0';
		was_in = in;
		kind = done ? 0 : parse_line(line, section, key, &in, &old);
		free(line);
		if (!done && empty) {
			/* blank lines wait, so that a new key goes before those that end its section */
			if (blank == NULL)
				blank = p;
			continue;
		}
		if (was_in && kind != 0) {
			fprintf(f, "%s=%s\n", key, value);
			done = 1;
		}
		if (blank != NULL)
			put_line(f, blank, p);
		blank = NULL;
		if (kind != 2)
			put_line(f, p, next);
	}
	if (!done && in)
		fprintf(f, "%s=%s\n", key, value);
	if (blank != NULL)
		put_line(f, blank, p);
	if (!done && !in)
		fprintf(f, "[%s]\n%s=%s\n", section, key, value);
	free(text);
	return fclose(f) == 0;
}
