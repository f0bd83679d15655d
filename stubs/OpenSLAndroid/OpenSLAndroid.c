/*
 * Plain stand-in for the engine's OpenSL ES audio glue (libOpenSLAndroid.so), which an Android
 * package ships and this machine lacks: the functions that Pulse's SL binding declares, with
 * the same signatures. There is no audio device: engines and players are plain handles, every
 * call succeeds, a player keeps the play state it is set to, and the buffers it is given are
 * taken and never played (its buffer queue reports them finished).
 * Built by stubs/AndroidHost into its output folder; nothing else loads it.
 */
#include <stdlib.h>

enum { SL_SUCCESS = 0, SL_PARAMETER_INVALID = 2 };
enum { SL_PLAYSTATE_STOPPED = 1, SL_PLAYSTATE_PAUSED = 2, SL_PLAYSTATE_PLAYING = 3 };
enum { SL_BUFFER_FINISH = 4 };

typedef struct { int state; } player_t;

int CreateEngine(void **engine) { *engine = malloc(1); return SL_SUCCESS; }
void EngineDone(void *engine) { free(engine); }

int CreatePlayer(void *engine, void **player, int channels, int bitsPerSample, int sampleRate)
{
	player_t *p = malloc(sizeof(player_t));
	p->state = SL_PLAYSTATE_STOPPED;
	*player = p;
	return SL_SUCCESS;
}

void PlayerDone(void *player) { free(player); }

static int set_state(void *player, int state)
{
	if (!player) return SL_PARAMETER_INVALID;
	((player_t *)player)->state = state;
	return SL_SUCCESS;
}

int Play(void *player) { return set_state(player, SL_PLAYSTATE_PLAYING); }
int Pause(void *player) { return set_state(player, SL_PLAYSTATE_PAUSED); }
int Stop(void *player) { return set_state(player, SL_PLAYSTATE_STOPPED); }

int GetPlayerState(void *player, int *state)
{
	if (!player) return SL_PARAMETER_INVALID;
	*state = ((player_t *)player)->state;
	return SL_SUCCESS;
}

int GetBufferState(void *player, int *state) { *state = SL_BUFFER_FINISH; return SL_SUCCESS; }
int SetVolume(void *player, short level) { return SL_SUCCESS; }
int SetStereoPosition(void *player, short stereoPosition) { return SL_SUCCESS; }
int SetBuffer(void *player, void *buffer, int size) { return SL_SUCCESS; }
int RegisterCallback(void *player, void *callback, void *instance) { return SL_SUCCESS; }
int ClearQueue(void *player) { return SL_SUCCESS; }
int RegisterFinishBufferCallback(void *player) { return SL_SUCCESS; }
