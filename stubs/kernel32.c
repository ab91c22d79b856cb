/* Stand-in for Windows' kernel32 global atom table, LD_PRELOADed under Mono: one file an atom in /dev/shm. */
#include <stdio.h>
#include <string.h>
#include <unistd.h>

static unsigned short atom(const char *name, int add) {
    char path[32], text[256];
    for (unsigned short number = 0xC000; number; number++) {
        sprintf(path, "/dev/shm/atom.%u", number);
        FILE *file = fopen(path, add ? "wx" : "r");
        if (!file) continue;
        if (add) return fputs(name, file), fclose(file), number;
        text[fread(text, 1, 255, file)] = 0;
        fclose(file);
        if (!strcmp(text, name)) return number;
    }
    return 0;
}

unsigned short GlobalAddAtom(const char *name) { return atom(name, 0) ?: atom(name, 1); }
unsigned short GlobalFindAtom(const char *name) { return atom(name, 0); }
unsigned short GlobalDeleteAtom(unsigned short number) {
    char path[32];
    sprintf(path, "/dev/shm/atom.%u", number);
    return unlink(path) ? number : 0;
}
