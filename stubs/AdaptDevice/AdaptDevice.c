/*
 * Stand-in for AdaptDevice.dll, the teach pendant's joystick device library: no device, only
 * three joystick axes (X, Y, Z) held in memory. Built as libAdaptDevice.dll.so by
 * AdaptDevice.targets beside it.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct
{
	int label;
	int reversed;
	int locked;
} Axis;

/* In AxesId order; labels are AxesLabel X, Y and Z. */
static Axis axes[3] = { { 20, 0, 0 }, { 21, 1, 0 }, { 22, 0, 0 } };
static char lastError[64];

int GetJoyStickConf(int axis, int *label, int *reversed, int *locked)
{
	if (axis < 0 || axis > 2)
	{
		snprintf(lastError, sizeof lastError, "No joystick axis %d", axis);
		return -1;
	}
	*label = axes[axis].label;
	*reversed = axes[axis].reversed;
	*locked = axes[axis].locked;
	return 0;
}

void LockJoyStick(int x, int y, int z)
{
	axes[0].locked = x;
	axes[1].locked = y;
	axes[2].locked = z;
}

void LockJoyStickAxes(int axis, int lock)
{
	if (axis >= 0 && axis <= 2)
	{
		axes[axis].locked = lock;
	}
}

void GetJoyStickLockStatus(int *x, int *y, int *z)
{
	*x = axes[0].locked;
	*y = axes[1].locked;
	*z = axes[2].locked;
}

/* Hands back a new UTF-16 copy of the last error text, for FreeString to release. */
int GetLastErrorInfoGeneral(uint16_t **text)
{
	size_t i, n = strlen(lastError);
	if (n == 0)
	{
		return -1;
	}
	*text = malloc((n + 1) * sizeof **text);
	for (i = 0; i <= n; i++)
	{
		(*text)[i] = (unsigned char)lastError[i];
	}
	return 0;
}

void FreeString(uint16_t *text)
{
	free(text);
}
