/* Stands in for the Wii U's native DuplicateSound plug-in: it only says that the TV sound now plays on the GamePad too. */
#include <stdio.h>

void DuplicateSound_Init(void)
{
	printf("DuplicateSound: the TV sound is now duplicated to the GamePad\n");
	fflush(stdout);
}
