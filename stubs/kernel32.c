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

unsigned int WritePrivateProfileString(const char *section, const char *key, const char *value,
	const char *file)
{
	char *text = read_file(file), *p, *next, *line, *old;
	int in = 0, done = 0, kind;
	size_t len;
	FILE *f = fopen(file, "wb");
	if (f == NULL) {
		free(text);
		return 0;
	}
	for (p = text; p != NULL && *p != '\0'; p = next) {
		next = strchr(p, '\n');
		next = next != NULL ? next + 1 : p + strlen(p);
		len = next - p;
		line = malloc(len + 1);
		memcpy(line, p, len);
		line[len] = '\0';
		if (!done && in && (kind = parse_line(line, section, key, &in, &old)) != 0) {
			/* the key's line is replaced; a new key goes before the next section */
			fprintf(f, "%s=%s\n", key, value);
			done = 1;
			if (kind == 2)
				len = 0;
		} else if (!done) {
			parse_line(line, section, key, &in, &old);
		}
		fwrite(p, 1, len, f);
		if (len > 0 && p[len - 1] != '\n')
			fputc('\n', f);
		free(line);
	}
	if (!done && !in)
		fprintf(f, "[%s]\n", section);
	if (!done)
		fprintf(f, "%s=%s\n", key, value);
	free(text);
	return fclose(f) == 0;
}
