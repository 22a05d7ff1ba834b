/* Stand-in for Windows' kernel32 profile functions, which Mono on Linux lacks.
 * Built as libkernel32.so beside AssistLy.exe; GLib's GKeyFile does the INI work.
 * Strings arrive as UTF-8 from Mono's marshaller. */
#include <string.h>
#include <stdint.h>
#include <glib.h>

/* IniHelper builds its path as StartupPath + "\Data\configLy.ini". */
static gchar *unix_path(const char *path)
{
    gchar *p = g_strdup(path);
    g_strdelimit(p, "\\", '/');
    return p;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *buffer, int size, const char *path)
{
    gchar *file = unix_path(path);
    GKeyFile *kf = g_key_file_new();
    gchar *value = NULL;
    if (g_key_file_load_from_file(kf, file, G_KEY_FILE_KEEP_COMMENTS, NULL))
        value = g_key_file_get_value(kf, section, key, NULL);
    const char *result = value ? value : (def ? def : "");
    int len = 0;
    if (size > 0) {
        len = (int)strlen(result);
        if (len > size - 1) {
            len = size - 1;
            /* do not cut a UTF-8 character in half */
            while (len > 0 && ((unsigned char)result[len] & 0xC0) == 0x80)
                len--;
        }
        memcpy(buffer, result, len);
        buffer[len] = '\0';
    }
    g_free(value);
    g_key_file_free(kf);
    g_free(file);
    return len;
}

int64_t WritePrivateProfileString(const char *section, const char *key, const char *val,
                                  const char *path)
{
    gchar *file = unix_path(path);
    GKeyFile *kf = g_key_file_new();
    GError *error = NULL;
    gboolean ok = FALSE;
    /* a missing file is created; one that GKeyFile cannot read is left as it is */
    if (g_key_file_load_from_file(kf, file, G_KEY_FILE_KEEP_COMMENTS, &error)
        || g_error_matches(error, G_FILE_ERROR, G_FILE_ERROR_NOENT)) {
        g_key_file_set_value(kf, section, key, val ? val : "");
        gsize length;
        gchar *data = g_key_file_to_data(kf, &length, NULL);
        ok = g_file_set_contents(file, data, (gssize)length, NULL);
        g_free(data);
    }
    g_clear_error(&error);
    g_key_file_free(kf);
    g_free(file);
    return ok ? 1 : 0;
}
