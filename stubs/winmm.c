/*
 * Stand-in for winmm.dll, the Windows multimedia API, and the sound card behind it.
 * csound.cs calls mciSendString and mciGetErrorString through DllImport("winmm.dll"); the build
 * makes this file into libwinmm.so in the program's output folder, where Mono finds it.
 *
 * It does the work of the MCI commands that csound.cs sends, and no more:
 *   open "<file>" alias A                 a WAV file, for "status A length" (ms, from its header)
 *   open new type waveaudio alias A       a new recording
 *   set A time format ms bitspersample N channels N samplespersec N
 *   record A / stop A                     the time between them is the recording's length
 *   save A "<file>"                       a valid WAV of that length; there is no microphone,
 *                                         so the samples are silence
 *   close A
 * Words are matched without regard to case. Any other command or alias answers a non-zero
 * code, whose text mciGetErrorString gives.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <stdint.h>
#include <time.h>

#define ERR_UNRECOGNIZED_COMMAND 261
#define ERR_INVALID_DEVICE_NAME  263
#define ERR_DEVICE_OPEN          264
#define ERR_MISSING_PARAMETER    273
#define ERR_FILE_NOT_FOUND       275
#define ERR_CANNOT_SAVE          286
#define ERR_BAD_FILE             296

#define MAX_TOKENS  16
#define MAX_DEVICES 8

typedef struct {
    char alias[64];
    int used;
    int recording_device;     /* 1: "open new type waveaudio", 0: a WAV file */
    long length_ms;           /* file: its length; new: what was recorded so far */
    int bits, channels, rate;
    int recording;
    struct timespec started;
} device_t;

static device_t devices[MAX_DEVICES];

static int tokenize(char *s, char **tokens)
{
    int n = 0;
    while (*s && n < MAX_TOKENS) {
        while (*s == ' ' || *s == '\t') s++;
        if (!*s) break;
        if (*s == '"') {
            tokens[n++] = ++s;
            while (*s && *s != '"') s++;
        } else {
            tokens[n++] = s;
            while (*s && *s != ' ' && *s != '\t') s++;
        }
        if (*s) *s++ = '\0';
    }
    return n;
}

static device_t *find(const char *alias)
{
    for (int i = 0; i < MAX_DEVICES; i++)
        if (devices[i].used && strcasecmp(devices[i].alias, alias) == 0) return &devices[i];
    return NULL;
}

static uint32_t le32(const unsigned char *p) { return p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24; }

/* The length in ms of a RIFF/WAVE file: data chunk size over the fmt chunk's byte rate. */
static int wav_length(const char *path, long *ms)
{
    FILE *f = fopen(path, "rb");
    if (!f) return ERR_FILE_NOT_FOUND;
    unsigned char h[12], c[8], fmt[16];
    uint32_t byte_rate = 0;
    int rc = ERR_BAD_FILE;
    if (fread(h, 1, 12, f) == 12 && memcmp(h, "RIFF", 4) == 0 && memcmp(h + 8, "WAVE", 4) == 0) {
        while (fread(c, 1, 8, f) == 8) {
            uint32_t size = le32(c + 4);
            if (memcmp(c, "fmt ", 4) == 0 && size >= 16) {
                if (fread(fmt, 1, 16, f) != 16) break;
                byte_rate = le32(fmt + 8);
                fseek(f, size - 16 + (size & 1), SEEK_CUR);
            } else if (memcmp(c, "data", 4) == 0) {
                if (byte_rate) { *ms = (long)((uint64_t)size * 1000 / byte_rate); rc = 0; }
                break;
            } else {
                fseek(f, size + (size & 1), SEEK_CUR);
            }
        }
    }
    fclose(f);
    return rc;
}

static long elapsed_ms(const struct timespec *from)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    return (now.tv_sec - from->tv_sec) * 1000L + (now.tv_nsec - from->tv_nsec) / 1000000L;
}

static void put16(FILE *f, unsigned v) { fputc(v & 255, f); fputc(v >> 8 & 255, f); }
static void put32(FILE *f, uint32_t v) { put16(f, v & 0xffff); put16(f, v >> 16); }

static int save_wav(device_t *d, const char *path)
{
    FILE *f = fopen(path, "wb");
    if (!f) return ERR_CANNOT_SAVE;
    unsigned block = d->channels * d->bits / 8;
    uint32_t byte_rate = (uint32_t)d->rate * block;
    uint32_t frames = (uint32_t)((uint64_t)d->length_ms * d->rate / 1000);
    uint32_t data = frames * block;
    fwrite("RIFF", 1, 4, f); put32(f, 36 + data); fwrite("WAVE", 1, 4, f);
    fwrite("fmt ", 1, 4, f); put32(f, 16); put16(f, 1); put16(f, d->channels);
    put32(f, d->rate); put32(f, byte_rate); put16(f, block); put16(f, d->bits);
    fwrite("data", 1, 4, f); put32(f, data);
    static const char zeros[4096];
    for (uint32_t left = data; left > 0;) {
        uint32_t n = left < sizeof zeros ? left : sizeof zeros;
        fwrite(zeros, 1, n, f);
        left -= n;
    }
    return fclose(f) == 0 ? 0 : ERR_CANNOT_SAVE;
}

static int command(int n, char **t, char *buffer, int size)
{
    if (n < 2) return ERR_UNRECOGNIZED_COMMAND;
    if (strcasecmp(t[0], "open") == 0) {
        /* open <file|new> [type waveaudio] alias A */
        const char *alias = NULL;
        for (int i = 2; i + 1 < n; i++)
            if (strcasecmp(t[i], "alias") == 0) alias = t[i + 1];
        if (!alias) return ERR_MISSING_PARAMETER;
        if (find(alias)) return ERR_DEVICE_OPEN;
        device_t *d = NULL;
        for (int i = 0; i < MAX_DEVICES && !d; i++)
            if (!devices[i].used) d = &devices[i];
        if (!d) return ERR_DEVICE_OPEN;
        device_t nd = { .used = 1, .bits = 8, .channels = 1, .rate = 11025 };
        snprintf(nd.alias, sizeof nd.alias, "%s", alias);
        if (strcasecmp(t[1], "new") == 0) {
            nd.recording_device = 1;
        } else {
            int rc = wav_length(t[1], &nd.length_ms);
            if (rc) return rc;
        }
        *d = nd;
        return 0;
    }
    device_t *d = find(t[1]);
    if (!d) return ERR_INVALID_DEVICE_NAME;
    if (strcasecmp(t[0], "close") == 0) {
        memset(d, 0, sizeof *d);
        return 0;
    }
    if (strcasecmp(t[0], "status") == 0 && n >= 3 && strcasecmp(t[2], "length") == 0) {
        long ms = d->length_ms + (d->recording ? elapsed_ms(&d->started) : 0);
        if (buffer && size > 0) snprintf(buffer, size, "%ld", ms);
        return 0;
    }
    if (strcasecmp(t[0], "set") == 0) {
        for (int i = 2; i + 1 < n; i++) {
            if (strcasecmp(t[i], "bitspersample") == 0) d->bits = atoi(t[++i]);
            else if (strcasecmp(t[i], "channels") == 0) d->channels = atoi(t[++i]);
            else if (strcasecmp(t[i], "samplespersec") == 0) d->rate = atoi(t[++i]);
            else if (strcasecmp(t[i], "time") == 0 && strcasecmp(t[i + 1], "format") == 0 && i + 2 < n) i += 2;
            else return ERR_UNRECOGNIZED_COMMAND;
        }
        return 0;
    }
    if (!d->recording_device) return ERR_UNRECOGNIZED_COMMAND;
    if (strcasecmp(t[0], "record") == 0) {
        d->length_ms = 0;
        d->recording = 1;
        clock_gettime(CLOCK_MONOTONIC, &d->started);
        return 0;
    }
    if (strcasecmp(t[0], "stop") == 0) {
        if (d->recording) d->length_ms += elapsed_ms(&d->started);
        d->recording = 0;
        return 0;
    }
    if (strcasecmp(t[0], "save") == 0) {
        if (n < 3) return ERR_MISSING_PARAMETER;
        return save_wav(d, t[2]);
    }
    return ERR_UNRECOGNIZED_COMMAND;
}

int mciSendString(const char *cmd, char *buffer, int size, void *callback)
{
    (void)callback;
    if (buffer && size > 0) buffer[0] = '\0';
    if (!cmd) return ERR_UNRECOGNIZED_COMMAND;
    char copy[1024];
    snprintf(copy, sizeof copy, "%s", cmd);
    char *tokens[MAX_TOKENS];
    return command(tokenize(copy, tokens), tokens, buffer, size);
}

int mciGetErrorString(int code, char *text, int size)
{
    const char *msg;
    switch (code) {
    case ERR_UNRECOGNIZED_COMMAND: msg = "The command is not recognized."; break;
    case ERR_INVALID_DEVICE_NAME:  msg = "The device is not open."; break;
    case ERR_DEVICE_OPEN:          msg = "The alias is already in use."; break;
    case ERR_MISSING_PARAMETER:    msg = "A parameter is missing."; break;
    case ERR_FILE_NOT_FOUND:       msg = "The file was not found."; break;
    case ERR_CANNOT_SAVE:          msg = "The file cannot be saved."; break;
    case ERR_BAD_FILE:             msg = "The file is not a WAVE file."; break;
    default:                       msg = "Unknown error."; break;
    }
    if (!text || size <= 0) return 0;
    snprintf(text, size, "%s", msg);
    return 1;
}
