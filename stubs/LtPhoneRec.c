/*
 * Stand-in for LtPhoneRec.dll, the Windows driver library of the two-line telephone recording
 * box that src/module.cs imports. Neither the box nor its DLL can be had off Windows, so this
 * plain replacement lets the form run: built by src/Melleno.csproj into libLtPhoneRec.so.
 *
 * The box is device 0 with lines 0 and 1. What happens on the lines is read from
 * line-events.txt in the working directory, one event a line: "LINE EVENT [WORDS]" with
 * EVENT one of pickup, hangup, ring, ringstop, silent S, voice, cid DATETIME NUMBER [NAME],
 * dtmf KEYS. The lines carry no sound: a recording is silence in the box's record format
 * (raw 8 kHz 8-bit unsigned mono, no header). Each call that acts on the box appends a line to
 * device.log in the working directory.
 */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

typedef int BOOL;
#define LINES 2
#define RATE 8000
#define FIELD 32 /* the form's buffers hold 32 characters */
#define CIDS 8

struct cid { char datetime[FIELD], number[FIELD], name[FIELD]; };

struct line {
    int hungup, ringing, silent;
    double silent_since;
    int dtmf_armed, ndtmf;
    unsigned char dtmf[256];
    int cid_armed, ncid;
    struct cid cid[CIDS];
    FILE *record;
    double record_start;
    double play_end; /* 0 when no play was started */
};

static int card_open;
static long events_read;
static int listened = -1;
static struct line lines[LINES];

static double now(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec + t.tv_nsec / 1e9;
}

/* Appends "call = answer" to device.log. */
static BOOL __attribute__((format(printf, 2, 3))) trace(BOOL answer, const char *format, ...)
{
    FILE *log = fopen("device.log", "a");
    if (log) {
        va_list args;
        va_start(args, format);
        vfprintf(log, format, args);
        va_end(args);
        fprintf(log, " = %s\n", answer ? "true" : "false");
        fclose(log);
    }
    return answer;
}

static void copy_field(char *to, const char *from)
{
    strncpy(to, from ? from : "", FIELD - 1);
    to[FIELD - 1] = '\0';
}

static void take_event(char *text)
{
    char *save, *word = strtok_r(text, " \t\r", &save);
    if (!word) return;
    char *end;
    long id = strtol(word, &end, 10);
    if (*end || id < 0 || id >= LINES) return;
    struct line *l = &lines[id];
    char *event = strtok_r(NULL, " \t\r", &save);
    if (!event) return;

    if (!strcmp(event, "pickup")) l->hungup = 0;
    else if (!strcmp(event, "hangup")) l->hungup = 1;
    else if (!strcmp(event, "ring")) l->ringing = 1;
    else if (!strcmp(event, "ringstop")) l->ringing = 0;
    else if (!strcmp(event, "voice")) l->silent = 0;
    else if (!strcmp(event, "silent")) {
        char *seconds = strtok_r(NULL, " \t\r", &save);
        l->silent = 1;
        l->silent_since = now() - (seconds ? atof(seconds) : 0);
    } else if (!strcmp(event, "dtmf")) {
        for (char *k = strtok_r(NULL, " \t\r", &save); k && *k; k++) {
            int key = *k >= '0' && *k <= '9' ? *k - '0' : *k == '*' ? 10 : *k == '#' ? 11 : -1;
            if (key >= 0 && l->ndtmf < (int)sizeof l->dtmf) l->dtmf[l->ndtmf++] = (unsigned char)key;
        }
    } else if (!strcmp(event, "cid") && l->ncid < CIDS) {
        struct cid *c = &l->cid[l->ncid++];
        copy_field(c->datetime, strtok_r(NULL, " \t\r", &save));
        copy_field(c->number, strtok_r(NULL, " \t\r", &save));
        char *name = strtok_r(NULL, "\r", &save);
        while (name && (*name == ' ' || *name == '\t')) name++;
        copy_field(c->name, name);
    }
}

/* Takes the whole lines appended to line-events.txt since the last read. */
static void read_events(void)
{
    FILE *f = fopen("line-events.txt", "rb");
    if (!f) return;
    fseek(f, 0, SEEK_END);
    long size = ftell(f);
    if (size < events_read) events_read = 0; /* the file was made anew */
    if (size > events_read) {
        char *text = malloc(size - events_read + 1);
        fseek(f, events_read, SEEK_SET);
        size_t n = fread(text, 1, size - events_read, f);
        text[n] = '\0';
        char *start = text, *newline;
        while ((newline = strchr(start, '\n'))) {
            *newline = '\0';
            take_event(start);
            start = newline + 1;
        }
        events_read += start - text;
        free(text);
    }
    fclose(f);
}

/* The line asked for, with the events up to now taken; NULL when the box is closed or there
   is no such line. */
static struct line *line_of(int hDev, int LineId)
{
    if (!card_open || hDev != 0 || LineId < 0 || LineId >= LINES) return NULL;
    read_events();
    return &lines[LineId];
}

static void finish_record(struct line *l)
{
    long samples = (long)((now() - l->record_start) * RATE);
    for (long i = 0; i < samples; i++) fputc(128, l->record);
    fclose(l->record);
    l->record = NULL;
}

static int play_running(struct line *l)
{
    return now() < l->play_end;
}

BOOL Lt_InitialCard(int UserId, int UserIdSn, int UserPass)
{
    for (int i = 0; i < LINES; i++) {
        if (lines[i].record) finish_record(&lines[i]);
        memset(&lines[i], 0, sizeof lines[i]);
        lines[i].hungup = 1;
    }
    FILE *f = fopen("line-events.txt", "rb");
    events_read = 0;
    if (f) {
        fseek(f, 0, SEEK_END);
        events_read = ftell(f);
        fclose(f);
    }
    listened = -1;
    card_open = 1;
    return trace(1, "Lt_InitialCard(%d, %d, %d)", UserId, UserIdSn, UserPass);
}

BOOL Lt_ReleaseCard(void)
{
    BOOL was_open = card_open;
    for (int i = 0; i < LINES; i++) {
        if (lines[i].record) finish_record(&lines[i]);
        lines[i].play_end = 0;
    }
    card_open = 0;
    listened = -1;
    return trace(was_open, "Lt_ReleaseCard()");
}

BOOL Lt_PhoneIsPickUp(int hDev, int LineId)
{
    struct line *l = line_of(hDev, LineId);
    return l && !l->hungup;
}

BOOL Lt_PhoneIsRing(int hDev, int LineId)
{
    struct line *l = line_of(hDev, LineId);
    return l && l->ringing;
}

BOOL Lt_CheckSilenceDelay(int hDev, int LineId, int delaysecond)
{
    struct line *l = line_of(hDev, LineId);
    return l && l->silent && now() - l->silent_since >= delaysecond;
}

BOOL Lt_StartRecordFile(int hDev, int LineId, const char *FileName)
{
    struct line *l = line_of(hDev, LineId);
    BOOL ok = l && !l->record && FileName && (l->record = fopen(FileName, "wb")) != NULL;
    if (ok) l->record_start = now();
    return trace(ok, "Lt_StartRecordFile(%d, %d, \"%s\")", hDev, LineId, FileName ? FileName : "");
}

BOOL Lt_StopRecordFile(int hDev, int LineId)
{
    struct line *l = line_of(hDev, LineId);
    BOOL ok = l && l->record;
    if (ok) finish_record(l);
    return trace(ok, "Lt_StopRecordFile(%d, %d)", hDev, LineId);
}

BOOL Lt_StartPlayFile(int hDev, int LineId, const char *FileName, int StartPos)
{
    struct line *l = line_of(hDev, LineId);
    FILE *f = l && FileName ? fopen(FileName, "rb") : NULL;
    if (f) {
        fseek(f, 0, SEEK_END);
        long left = ftell(f) - StartPos;
        fclose(f);
        l->play_end = now() + (left > 0 ? (double)left / RATE : 0);
    }
    return trace(f != NULL, "Lt_StartPlayFile(%d, %d, \"%s\", %d)", hDev, LineId,
                 FileName ? FileName : "", StartPos);
}

BOOL Lt_StopPlayFile(int hDev, int LineId)
{
    struct line *l = line_of(hDev, LineId);
    BOOL ok = l && play_running(l);
    if (l) l->play_end = 0;
    return trace(ok, "Lt_StopPlayFile(%d, %d)", hDev, LineId);
}

BOOL Lt_CheckPlayFileEnd(int hDev, int LineId)
{
    struct line *l = line_of(hDev, LineId);
    return !(l && play_running(l));
}

void Lt_ReadyReceiveCid(int hDev, int LineId)
{
    struct line *l = line_of(hDev, LineId);
    if (l) l->cid_armed = 1;
    trace(l != NULL, "Lt_ReadyReceiveCid(%d, %d)", hDev, LineId);
}

BOOL Lt_GetCidStr(int hDev, int LineId, char *DateTimeStr, char *NumberStr, char *NameStr)
{
    struct line *l = line_of(hDev, LineId);
    if (!l || !l->cid_armed || !l->ncid) return 0;
    strcpy(DateTimeStr, l->cid[0].datetime);
    strcpy(NumberStr, l->cid[0].number);
    strcpy(NameStr, l->cid[0].name);
    memmove(&l->cid[0], &l->cid[1], --l->ncid * sizeof l->cid[0]);
    l->cid_armed = 0;
    return 1;
}

BOOL Lt_ReadyReceiveDtmf(int hDev, int LineId)
{
    struct line *l = line_of(hDev, LineId);
    if (l) l->dtmf_armed = 1;
    return trace(l != NULL, "Lt_ReadyReceiveDtmf(%d, %d)", hDev, LineId);
}

int Lt_GetDtmfStr(int hDev, int LineId)
{
    struct line *l = line_of(hDev, LineId);
    if (!l || !l->dtmf_armed || !l->ndtmf) return 255;
    int key = l->dtmf[0];
    memmove(l->dtmf, l->dtmf + 1, --l->ndtmf);
    l->dtmf_armed = 0;
    return key;
}

void Lt_StartListenLine(int hDev, int LineId)
{
    struct line *l = line_of(hDev, LineId);
    if (l) listened = LineId;
    trace(l != NULL, "Lt_StartListenLine(%d, %d)", hDev, LineId);
}

void Lt_StopListenLine(void)
{
    BOOL ok = card_open && listened >= 0;
    listened = -1;
    trace(ok, "Lt_StopListenLine()");
}

BOOL Lt_ConvertRecordFileToWavFile(const char *RecordFileName, const char *Mp3waveFileName)
{
    FILE *in = card_open && RecordFileName ? fopen(RecordFileName, "rb") : NULL;
    FILE *out = in && Mp3waveFileName ? fopen(Mp3waveFileName, "wb") : NULL;
    BOOL ok = out != NULL;
    if (ok) {
        fseek(in, 0, SEEK_END);
        unsigned long n = (unsigned long)ftell(in);
        fseek(in, 0, SEEK_SET);
        unsigned char h[44] = "RIFF....WAVEfmt ";
        unsigned long fields[][2] = {
            {4, 36 + n}, {16, 16}, {20, 1 | 1UL << 16}, {24, RATE}, {28, RATE}, {32, 1 | 8UL << 16}, {40, n}
        };
        memcpy(h + 36, "data", 4);
        for (size_t i = 0; i < sizeof fields / sizeof fields[0]; i++)
            for (int b = 0; b < 4; b++) h[fields[i][0] + b] = (unsigned char)(fields[i][1] >> 8 * b);
        ok = fwrite(h, 1, sizeof h, out) == sizeof h;
        unsigned char buffer[4096];
        size_t got;
        while (ok && (got = fread(buffer, 1, sizeof buffer, in)) > 0)
            ok = fwrite(buffer, 1, got, out) == got;
        ok = fclose(out) == 0 && ok;
    }
    if (in) fclose(in);
    return trace(ok, "Lt_ConvertRecordFileToWavFile(\"%s\", \"%s\")", RecordFileName ? RecordFileName : "",
                 Mp3waveFileName ? Mp3waveFileName : "");
}
