// Stand-in for the DrameVo API server (not part of this repository): the program.
using DrameVo.Server;

await DrameVoServer.CreateApplication(args).RunAsync();
