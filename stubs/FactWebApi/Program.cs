// Stand-in for the company's FACT web API: `dotnet run --project stubs/FactWebApi -- --urls http://127.0.0.1:5080`.
await FactWebApi.ServidorFact.Crear(args).RunAsync();
