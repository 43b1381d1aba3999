// Faz o papel da Unity: um quadro por linha, com o eixo Horizontal e, se houver, pula, entra e sai.
using UnityEngine;

GameObject jogador = new GameObject();
Rigidbody2D corpo = jogador.AddComponent<Rigidbody2D>();
SpriteRenderer sprite = jogador.AddComponent<SpriteRenderer>();
jogador.AddComponent<Personagem>();
GameObject plataforma = new GameObject { tag = "plataforma" };
plataforma.AddComponent<Plataforma>();
// The same contact object is passed to both enter and exit, so leaving always refers to the
// platform that was entered.
Collision2D toque = new Collision2D { gameObject = plataforma };
// Each input line counts as one frame of 0.1 seconds.
Time.deltaTime = 0.1f;
jogador.SendMessage("Start");
plataforma.SendMessage("Start");

string linha;
while ((linha = Console.ReadLine()) != null)
{
    string[] palavras = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // An empty line, or one whose first word is not a number, such as "pula", leaves eixo at 0, so
    // the player gets no horizontal input that frame.
    float.TryParse(palavras.FirstOrDefault(), out float eixo);
    Input.axes["Horizontal"] = eixo;
    // This is rewritten on every line, so a jump press lasts only the frame whose line contains
    // "pula".
    Input.buttonsDown["Jump"] = palavras.Contains("pula");
    if (palavras.Contains("entra"))
    {
        jogador.SendMessage("OnCollisionEnter2D", toque);
    }
    if (palavras.Contains("sai"))
    {
        jogador.SendMessage("OnCollisionExit2D", toque);
    }
    plataforma.SendMessage("Update");
    jogador.SendMessage("Update");
    // Prints velocity x and y, the flip, the parent's tag (empty while not on the platform) and
    // the platform's x.
    Console.WriteLine($"{corpo.velocity.x} {corpo.velocity.y} {sprite.flipX} {jogador.transform.parent?.gameObject.tag} {plataforma.transform.position.x}");
}
