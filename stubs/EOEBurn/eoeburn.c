/*
 * Stand-in for EOEBurnPrj.dll, the vendor's native library that burns servo software into the robot's drives over
 * EtherCAT (EoE), as the update wizard's servo page (ServoParallelBurnManager, through ServoBurnLibrary and
 * ServoBurnLibraryParallel) calls it. There are no drives here: the virtual drives are files of the stand-in
 * controller, ServoDrives/<drive IP>.txt in its folder (the environment variable RobotControllerRoot, else
 * RobotController beside this library), each line a chip burned into that drive: "<chip number>,<chip type>,<drive
 * model>". The servo software file is read in the plainest form its callers imply: one chip a line, "<drive
 * model>,<chip type>,<chip number>" (a file with no such line, or a malformed one, is refused). A burn takes each
 * chosen chip to each chosen drive, its progress 0 to 100 in ten steps, as GetBurnProcess reads it. The build puts this
 * library beside the program as libEOEBurnPrj.so, the name Mono tries for the DLL. The callers use the library's
 * forms with a drive number (SetRemoteIP, GetBurnProcess, EOEBurn); a drive number beyond the six is drive 0.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <libgen.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

#define EOE_EXPORT __attribute__((visibility("default")))
#define STRINGSIZE 32
#define MAX_CHIPS 10
#define MAX_DEVS 6

typedef struct { char ptype[STRINGSIZE]; char ctype[STRINGSIZE]; uint32_t chip; } FileMsg;

static FileMsg chips[MAX_CHIPS];
static int chip_count;
static int chosen[MAX_CHIPS], chosen_count;
static char remote_ip[MAX_DEVS][64];
static volatile uint32_t progress[MAX_CHIPS][MAX_DEVS];

static unsigned dev_index(uint32_t dev) { return dev < MAX_DEVS ? dev : 0; }

EOE_EXPORT void SetRemoteIP(const char *ip, uint32_t dev)
{
    snprintf(remote_ip[dev_index(dev)], sizeof remote_ip[0], "%s", ip ? ip : "");
}

/* The PC's own address and whether the drives run after the burn: nothing of the virtual drives depends on them. */
EOE_EXPORT void SetLocalIP(const char *ip) { (void)ip; }
EOE_EXPORT void SetRunAfterFinish(int run) { (void)run; }
EOE_EXPORT int SetLogFilePath(const char *path) { (void)path; return 1; }

/* Reads the servo software file's chips; FALSE when it holds none or a line that is no chip. The path is a Windows
 * one (the program joins its folders with backslashes), read with '/'. */
EOE_EXPORT int SetBurnFilePath(const char *path)
{
    char name[1024], line[256];
    FILE *f;
    snprintf(name, sizeof name, "%s", path ? path : "");
    for (char *c = name; *c; c++)
        if (*c == '\\') *c = '/';
    f = fopen(name, "r");
    chip_count = chosen_count = 0;
    if (!f) return 0;
    while (fgets(line, sizeof line, f)) {
        char ptype[STRINGSIZE], ctype[STRINGSIZE], rest;
        unsigned chip;
        line[strcspn(line, "\r\n")] = 0;
        if (!line[0]) continue;
        if (chip_count == MAX_CHIPS || sscanf(line, " %31[^,],%31[^,],%u %c", ptype, ctype, &chip, &rest) != 3) {
            chip_count = 0;
            break;
        }
        memset(&chips[chip_count], 0, sizeof chips[0]);
        memcpy(chips[chip_count].ptype, ptype, strlen(ptype));
        memcpy(chips[chip_count].ctype, ctype, strlen(ctype));
        chips[chip_count++].chip = chip;
    }
    fclose(f);
    return chip_count > 0;
}

/* The chips of the file read last, up to *len of them; *len becomes their number. */
EOE_EXPORT void GetFileMsg(FileMsg *out, int *len)
{
    int n = chip_count < *len ? chip_count : *len;
    if (out && n > 0) memcpy(out, chips, n * sizeof(FileMsg));
    *len = n;
}

/* The chips chosen, as their indexes in the file separated by commas ("0,2"); FALSE for none or one not there. */
EOE_EXPORT int SetBurnFile(const char *selection)
{
    const char *p = selection ? selection : "";
    int n = 0;
    while (*p) {
        char *end;
        long i = strtol(p, &end, 10);
        if (end == p || i < 0 || i >= chip_count || n == MAX_CHIPS) return 0;
        chosen[n++] = (int)i;
        p = *end == ',' ? end + 1 : end;
        if (*end && *end != ',') return 0;
    }
    if (n == 0) return 0;
    chosen_count = n;
    memset((void *)progress, 0, sizeof progress);
    return 1;
}

/* The progress (0-100) of the file-th chosen chip in drive dev. */
EOE_EXPORT void GetBurnProcess(uint32_t *process, uint32_t file, uint32_t dev)
{
    *process = file < MAX_CHIPS ? progress[file][dev_index(dev)] : 0;
}

/* The folder of the stand-in controller's virtual drives. */
static void drives_folder(char *dir, size_t size)
{
    const char *root = getenv("RobotControllerRoot");
    Dl_info info;
    if (root && *root)
        snprintf(dir, size, "%s/ServoDrives", root);
    else if (dladdr((void *)drives_folder, &info) && info.dli_fname) {
        char lib[1024];
        snprintf(lib, sizeof lib, "%s", info.dli_fname);
        snprintf(dir, size, "%s/RobotController/ServoDrives", dirname(lib));
    } else
        snprintf(dir, size, "RobotController/ServoDrives");
}

/* Burns the chosen chips, a chip at a time, into the drives numbered 0 to n-1, n the drives chosen (the bits set in
 * devsel), as the page numbers the addresses it sets; on failure the reason is written into err (len bytes) and FALSE
 * returned. */
EOE_EXPORT int EOEBurn(char *err, int len, uint32_t devsel)
{
    char dir[1024], file[1500];
    int burned = 0, wanted = __builtin_popcount(devsel);
    if (chosen_count == 0) {
        snprintf(err, len, "no chip chosen");
        return 0;
    }
    drives_folder(dir, sizeof dir);
    mkdir(dir, 0777);
    for (unsigned dev = 0; dev < MAX_DEVS; dev++) {
        if ((int)dev >= wanted || !remote_ip[dev][0]) continue;
        snprintf(file, sizeof file, "%s/%s.txt", dir, remote_ip[dev]);
        FILE *drive = fopen(file, "w");
        if (!drive) {
            snprintf(err, len, "drive %s cannot be written", remote_ip[dev]);
            return 0;
        }
        for (int c = 0; c < chosen_count; c++) {
            const FileMsg *m = &chips[chosen[c]];
            for (int step = 1; step <= 10; step++) {
                usleep(50000);
                progress[c][dev] = step * 10;
            }
            fprintf(drive, "%u,%s,%s\n", m->chip, m->ctype, m->ptype);
        }
        fclose(drive);
        burned++;
    }
    if (!burned) snprintf(err, len, "no drive chosen");
    return burned > 0;
}
