/*
 * Stand-in for AuthenticityCheck.dll, the native authenticity library that PTViewer calls
 * (Class/ExifInfo/GetExifInfo.cs, Class/Authenticity/AuthenticityCheck.cs). Built with gcc into
 * a shared object that carries the Windows file name, so that Mono's [DllImport] finds it
 * beside the exe. The Exif reading is handed on to libexif.
 *
 * The cameras' tamper-detection record is not known here, so the two check functions are a
 * plain stand-in: they judge only what can be read from the file itself (a whole JPEG, the Exif
 * dates, a whole SVG). They do not prove that a photo was not altered.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <libexif/exif-data.h>

/* result codes, as Class/ClsAuthenticityCheck.cs reads them */
#define JC_OK 1
#define JC_NG 0
#define JC_NG_IMAGE -1
#define JC_NG_DATE -2
#define JC_SVG_RESULT_OK 1
#define JC_SVG_ERROR_NG_ORG_IMAGE -23

/* Copies the ASCII value of tag (19 characters "YYYY:MM:DD HH:MM:SS") into out; 0 when absent. */
static int get_date(ExifData *ed, ExifTag tag, char out[20])
{
    ExifEntry *e = exif_data_get_entry(ed, tag);
    if (e == NULL || e->data == NULL || e->size < 19) return 0;
    memcpy(out, e->data, 19);
    out[19] = '\0';
    return 1;
}

/* The program builds paths with '\\' (dir\\PIC\\x.JPG): turns them into this machine's form. */
static char *local_path(const char *path)
{
    char *p = strdup(path), *c;
    for (c = p; c != NULL && *c != '\0'; c++)
        if (*c == '\\') *c = '/';
    return p;
}

/* Reads the whole file; the caller frees the buffer. NULL when it cannot be read. */
static unsigned char *read_file(const char *path, long *size)
{
    char *local = local_path(path);
    FILE *f = fopen(local, "rb");
    unsigned char *buf = NULL;
    free(local);
    if (f == NULL) return NULL;
    if (fseek(f, 0, SEEK_END) == 0 && (*size = ftell(f)) >= 0 && fseek(f, 0, SEEK_SET) == 0) {
        buf = malloc(*size + 1);
        if (buf != NULL && fread(buf, 1, *size, f) != (size_t)*size) {
            free(buf);
            buf = NULL;
        }
        if (buf != NULL) buf[*size] = '\0';
    }
    fclose(f);
    return buf;
}

/* Writes "VVVV YYYY:MM:DD HH:MM:SS" (Exif version, DateTimeOriginal) into info; 0 on success. */
int GetFileInformation(const char *path, char *info)
{
    char date[20];
    char *local = local_path(path);
    ExifData *ed = exif_data_new_from_file(local);
    ExifEntry *version;
    free(local);
    if (ed == NULL) return 1;
    if (!get_date(ed, EXIF_TAG_DATE_TIME_ORIGINAL, date)) {
        exif_data_unref(ed);
        return 2;
    }
    version = exif_data_get_entry(ed, EXIF_TAG_EXIF_VERSION);
    if (version != NULL && version->data != NULL && version->size >= 4)
        memcpy(info, version->data, 4);
    else
        memcpy(info, "0000", 4);
    info[4] = ' ';
    memcpy(info + 5, date, 20);
    exif_data_unref(ed);
    return 0;
}

int JCOMSIA_CheckHashValue(const char *path)
{
    long size = 0;
    unsigned char *buf = read_file(path, &size);
    ExifData *ed;
    char original[20], modified[20];
    int whole = buf != NULL && size >= 4 && buf[0] == 0xFF && buf[1] == 0xD8
        && buf[size - 2] == 0xFF && buf[size - 1] == 0xD9;
    int result;

    if (!whole) {
        free(buf);
        return JC_NG_IMAGE;
    }
    ed = exif_data_new_from_data(buf, (unsigned int)size);
    free(buf);
    if (ed == NULL || !get_date(ed, EXIF_TAG_DATE_TIME_ORIGINAL, original))
        result = JC_NG;
    else if (get_date(ed, EXIF_TAG_DATE_TIME, modified) && strcmp(original, modified) != 0)
        result = JC_NG_DATE;
    else
        result = JC_OK;
    if (ed != NULL) exif_data_unref(ed);
    return result;
}

int JCOMSIA_SVG_CheckHashValue(const char *path)
{
    long size = 0;
    unsigned char *buf = read_file(path, &size);
    int result = buf != NULL && strstr((char *)buf, "</svg>") != NULL ? JC_SVG_RESULT_OK : JC_SVG_ERROR_NG_ORG_IMAGE;
    free(buf);
    return result;
}
