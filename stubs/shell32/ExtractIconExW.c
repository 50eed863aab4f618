/* STAND-IN: shell32.dll's ExtractIconExW, the Windows shell's icon store, which Mono does not
   have. It extracts no icon: both handles stay as given and it reports none extracted, so the
   program keeps its default icons. Built as libshell32.so beside the program. */
#include <stdint.h>

unsigned int ExtractIconExW(const uint16_t *file, int index, void **large, void **small, unsigned int count)
{
    (void)file; (void)index; (void)large; (void)small; (void)count;
    return 0;
}
